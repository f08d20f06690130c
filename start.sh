#!/bin/bash
# Starts the server stand-in (stubs/server, on the port of the `server` setting in App.config) and the program;
# under Xvfb when there is no display. The server stops when the program ends.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build stubs/server/Server.csproj -v q -nologo
dotnet build WELSAVIO.csproj -c Release -v q -nologo
mono stubs/server/bin/Debug/net48/Server.exe &
trap 'kill $!' EXIT
cd bin/Release/net48
if [ -n "$DISPLAY" ]; then mono WELSAVIO.exe; else xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono WELSAVIO.exe; fi
