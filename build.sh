#!/usr/bin/env bash
# Builds DrareMex, the market stand-in, the tests, and the kernel32 stand-in library.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/kernel32/libkernel32.so stubs/kernel32/kernel32.c
dotnet build DrareMex.slnx -nologo -v q
