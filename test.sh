#!/usr/bin/env bash
# Builds everything and runs the tests (needs DISPLAY pointing at a running X server, e.g. Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
./build.sh
LD_PRELOAD="$PWD/stubs/kernel32/libkernel32.so" dotnet test DrareMex.slnx --no-build -nologo
