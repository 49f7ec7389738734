#!/bin/bash
# Starts Popcorn under Mono with the Popcorn service stand-in as its http_proxy.
# Run from the repo root after `dotnet build`. Env: POPCORN_SERVICE_FOLDER, POPCORN_SERVICE_PORT.
if [ -z "$DISPLAY" ]; then POPCORN_XVFB=1 exec xvfb-run -a bash "$0" "$@"; fi
trap 'kill $POPCORN $PIDS 2>/dev/null' EXIT; trap exit INT TERM HUP
[ -n "$POPCORN_XVFB" ] && { trayer & PIDS=$!; sleep 1; }
BIN=src/bin/Debug/net48
DIR=${POPCORN_SERVICE_FOLDER:-$(mktemp -d)}
mkdir -p "$DIR/PopcornUpdater"
[ -f "$DIR/Popcorn.exe" ] || cp $BIN/Popcorn.exe "$DIR/" || exit 1
[ -f "$DIR/PopcornUpdater/PopcornUpdater.exe" ] || cp stubs/PopcornUpdater/bin/Debug/net48/PopcornUpdater.exe "$DIR/PopcornUpdater/" || exit 1
PORT=${POPCORN_SERVICE_PORT:-$(python3 -c 'import socket; s=socket.socket(); s.bind(("", 0)); print(s.getsockname()[1])')}
echo "Popcorn service folder: $DIR (port $PORT)"
mono stubs/PopcornService/bin/Debug/net48/PopcornService.exe "$PORT" "$DIR" & PIDS="$PIDS $!"
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break; sleep 0.2; done
(cd $BIN && MONO_IOMAP=all http_proxy=http://127.0.0.1:$PORT exec mono Popcorn.exe "$@") & POPCORN=$!
wait $POPCORN
