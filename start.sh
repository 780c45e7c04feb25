#!/bin/bash
# Starts the program as a user would here: builds it, starts the stand-in for the download and
# update server on loopback (stubs/server) and runs ElreNex.exe under Mono with MONO_IOMAP=all,
# on $DISPLAY when one is set, else inside its own Xvfb. The firewall stand-in is built beside
# the exe by the build.
set -e
cd "$(dirname "$0")"
dotnet build src/ElreNex -nologo -v q
python3 stubs/server/fileserver.py --port "${STUB_PORT:-8089}" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
export MONO_IOMAP=all http_proxy="http://127.0.0.1:${STUB_PORT:-8089}"
cd src/ElreNex/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
    mono ElreNex.exe
else
    xvfb-run -a -s "-screen 0 1024x768x24" mono ElreNex.exe
fi
