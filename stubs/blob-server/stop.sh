#!/usr/bin/env bash
# Ends the blob server start.sh started (by the pid it wrote) and waits until it has closed.
set -euo pipefail
pidfile=/tmp/flashy3-blob-server.pid
[ -f "$pidfile" ] || exit 0
pid=$(cat "$pidfile")
rm -f "$pidfile"
kill "$pid" 2>/dev/null || exit 0
while kill -0 "$pid" 2>/dev/null; do sleep 0.1; done
