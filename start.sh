#!/usr/bin/env bash
# Starts RFTool: builds if needed, starts the portal stand-in and points the program at it, and
# runs RFTool.exe with mono on $DISPLAY (on a new Xvfb display when none is set).
set -euo pipefail
cd "$(dirname "$0")"

dotnet build RFTool.sln >/dev/null
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
dotnet run --no-build --project stubs/PortalServer -- --urls "http://127.0.0.1:$port" >/dev/null 2>&1 &
pids=$!
if [ -z "${DISPLAY:-}" ]; then
    display=99
    while [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
    Xvfb ":$display" -screen 0 1280x1024x24 >/dev/null 2>&1 &
    pids="$pids $!"
    export DISPLAY=":$display"
fi
trap 'kill $pids 2>/dev/null || true' EXIT
RFTOOL_API_ENDPOINT="http://127.0.0.1:$port/api" mono RFTool/bin/Debug/net48/RFTool.exe
