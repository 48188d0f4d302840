#!/usr/bin/env bash
# Builds everything and runs every test: an Xvfb display for the forms, the portal stand-in for
# the upload tests, and the pty shim that lets Mono's SerialPort open a pseudo-terminal.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build RFTool.sln
mkdir -p tests/obj
gcc -shared -fPIC -O2 -o tests/obj/ptyshim.so tests/ptyshim.c -ldl

display=99
while [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')

Xvfb ":$display" -screen 0 1280x1024x24 >/dev/null 2>&1 &
xvfb=$!
dotnet run --no-build --project stubs/PortalServer -- --urls "http://127.0.0.1:$port" >tests/obj/portal.log 2>&1 &
portal=$!
trap 'kill $xvfb $portal 2>/dev/null || true' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do
    kill -0 $portal 2>/dev/null || { cat tests/obj/portal.log; exit 1; }
    sleep 0.5
done

DISPLAY=":$display" RFTOOL_API_ENDPOINT="http://127.0.0.1:$port/api" LD_PRELOAD="$PWD/tests/obj/ptyshim.so" \
    dotnet test tests/RFTool.Tests --no-build "$@"
