#!/bin/bash
# Builds everything and runs all tests; starts the stand-in services (stubs/Services) for them and stops them after.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Zenrolia.sln
dotnet stubs/Services/bin/Debug/net10.0/Services.dll > /tmp/zenrolia-services.log 2>&1 &
SERVICES=$!
trap 'kill $SERVICES 2>/dev/null || true' EXIT
for i in $(seq 60); do (exec 3<>/dev/tcp/localhost/44380) 2>/dev/null && break; sleep 1; done
export MONO_IOMAP=all
xvfb-run -a dotnet test Zenrolia.sln --no-build
