#!/bin/bash
# Stand-in certificates for the local services (not the real ones of ARES or CSSZ).
# Makes, with openssl, into stubs/certs (git-ignored):
#   ca.crt            test CA, trusted through /usr/local/share/ca-certificates (needs root)
#   localhost.pfx     TLS certificate of the services program (https://localhost)
#   cssz.pfx/.crt     CSSZ encryption key pair of the gateway stand-in; cssz.crt is what csszCertUrl serves
#   sign.pfx          the user's signing certificate, imported into Mono's personal store (CurrentUser\My)
#   user-enc.pfx      the user's encryption certificate (userEncryptionCert)
# Usage: stubs/certs.sh [--trust]   (--trust installs the CA, as root)
set -e
PASS=heslo
DIR="$(cd "$(dirname "$0")" && pwd)/certs"
mkdir -p "$DIR"; cd "$DIR"
PFX="-certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1"

if [ ! -f ca.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 3650 -subj "/CN=Zenrolia Test CA" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
fi

# issue NAME SUBJECT EXTENSIONS
issue() {
  [ -f "$1.pfx" ] && return 0
  openssl req -newkey rsa:2048 -nodes -keyout "$1.key" -out "$1.csr" -subj "$2" 2>/dev/null
  printf '%b' "$3" > "$1.ext"
  openssl x509 -req -in "$1.csr" -CA ca.crt -CAkey ca.key -CAcreateserial -out "$1.crt" -days 1825 -sha256 -extfile "$1.ext" 2>/dev/null
  openssl pkcs12 -export -inkey "$1.key" -in "$1.crt" -out "$1.pfx" -passout pass:$PASS $PFX
  rm -f "$1.csr" "$1.ext"
}
issue localhost "/CN=localhost" "subjectAltName=DNS:localhost\nextendedKeyUsage=serverAuth\nkeyUsage=digitalSignature,keyEncipherment"
issue cssz "/CN=CSSZ Podatelna (test)/O=CSSZ" "keyUsage=keyEncipherment,dataEncipherment"
issue sign "/CN=Jan Novak (podpis)/O=Ucetni kancelar" "keyUsage=digitalSignature,nonRepudiation\nextendedKeyUsage=emailProtection"
issue user-enc "/CN=Jan Novak (sifrovani)/O=Ucetni kancelar" "keyUsage=keyEncipherment,dataEncipherment"
openssl x509 -in cssz.crt -outform DER -out cssz.cer

if [ "$1" = "--trust" ]; then
  cp ca.crt /usr/local/share/ca-certificates/zenrolia-test-ca.crt
  update-ca-certificates >/dev/null 2>&1 || true
  command -v cert-sync >/dev/null && cert-sync --quiet /etc/ssl/certs/ca-certificates.crt || true
fi

# The signing certificate in Mono's personal store of the current user.
if command -v certmgr >/dev/null && ! certmgr -list -c My 2>/dev/null | grep -q "Jan Novak (podpis)"; then
  certmgr -importKey -c -p $PASS My sign.pfx >/dev/null
  certmgr -add -c My sign.crt >/dev/null
fi
