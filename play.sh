#!/usr/bin/env bash
# Starts the servers' stand-in and the game together; the stand-in stops when the game ends.
# Usage: ./play.sh [SCENE]   then type commands (see README.md).
set -e
cd "$(dirname "$0")"
dotnet build -v q --nologo example >/dev/null
dotnet build -v q --nologo stubs/Server >/dev/null
dotnet stubs/Server/bin/Debug/net10.0/Server.dll --urls http://127.0.0.1:5080 &
server=$!
trap 'kill $server' EXIT
sleep 2
http_proxy=http://127.0.0.1:5080 dotnet example/bin/Debug/net10.0/Example.dll "$@"
