#!/usr/bin/env bash
# Starts the back-office server stand-in on 127.0.0.1:<port> (default 8080) and the app on the Android host stand-in.
# When the app asks for the web service address, type 127.0.0.1:<port>.
set -e
cd "$(dirname "$0")"
PORT=${1:-8080}
OUT=bin/Debug/net48
[ -f stubs/Host/$OUT/SelveTor.Host.exe ] && [ -f stubs/Server/$OUT/SelveTor.Server.exe ] || dotnet build SelveTor.sln >/dev/null
mono stubs/Server/$OUT/SelveTor.Server.exe "$PORT" > "${TMPDIR:-/tmp}/selvetor-server.log" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
for i in $(seq 1 100); do grep -q listening "${TMPDIR:-/tmp}/selvetor-server.log" && break; sleep 0.2; done
echo "server: http://127.0.0.1:$PORT/"
mono stubs/Host/$OUT/SelveTor.Host.exe
