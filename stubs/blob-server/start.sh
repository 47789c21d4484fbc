#!/usr/bin/env bash
# Starts the app's blob store on this machine (Azurite on 127.0.0.1:10000, fresh data each start)
# and uploads seed/ into the container "flashy3". Already running: only uploads the seed again.
set -euo pipefail
cd "$(dirname "$0")"
[ -d node_modules ] || npm ci --no-audit --no-fund
pidfile=/tmp/flashy3-blob-server.pid
if ! { [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; }; then
  data=/tmp/flashy3-blob-server
  rm -rf "$data" && mkdir -p "$data"
  node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --location "$data" \
    --skipApiVersionCheck --loose --disableTelemetry --silent > "$data.log" 2>&1 &
  echo $! > "$pidfile"
  for _ in $(seq 150); do
    (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null && break
    kill -0 "$(cat "$pidfile")" 2>/dev/null || { cat "$data.log" >&2; exit 1; }
    sleep 0.2
  done
fi
node seed.js
echo "blob server on 127.0.0.1:10000 (pid $(cat "$pidfile")), seed uploaded to flashy3"
