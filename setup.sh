#!/bin/bash
# Installs what the project needs from Debian's packages (run as root) and makes the stand-in certificates.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-complete xvfb xauth libgdiplus fonts-dejavu-core openssl xdotool poppler-utils ca-certificates
bash stubs/certs.sh --trust
