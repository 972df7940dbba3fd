#!/usr/bin/env bash
# Starts the program here: the app server stand-in on 127.0.0.1:${PORT:-8780}, then the app through the
# launcher stand-in, which reaches the server through the standard proxy setting.
set -euo pipefail
cd "$(dirname "$0")/.."
PORT="${PORT:-8780}"
dotnet build ProjectKR.slnx -v q -nologo
dotnet stubs/AppServer/bin/Debug/net10.0/AppServer.dll --port "$PORT" &
server=$!
trap 'kill $server' EXIT
sleep 2
http_proxy="http://127.0.0.1:$PORT" dotnet stubs/Launcher/bin/Debug/net10.0/Launcher.dll
