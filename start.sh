#!/usr/bin/env bash
# Starts the market stand-in and DrareMex with the three service settings pointing at it.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${PORT:-18080}"
mono stubs/MarketStub/bin/Debug/net48/MarketStub.exe "$PORT" &
STUB=$!
trap 'kill $STUB 2>/dev/null || true' EXIT
sleep 2
export DRAREMEX_BITGET_URL="http://127.0.0.1:$PORT"
export DRAREMEX_UPBIT_URL="http://127.0.0.1:$PORT"
export DRAREMEX_NAVER_URL="http://127.0.0.1:$PORT"
LD_PRELOAD="$PWD/stubs/kernel32/libkernel32.so" mono src/bin/Debug/net48/DrareMex.exe
