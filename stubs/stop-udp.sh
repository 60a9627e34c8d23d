#!/bin/bash
# Stand-in tooling, not part of the product: stops the stand-in started by start-udp.sh <port>.
PORT="$1"
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PIDFILE="$STUBS/build/udp-$PORT.pid"
[ -f "$PIDFILE" ] || { echo "no stand-in on udp port $PORT" >&2; exit 0; }
kill "$(cat "$PIDFILE")" 2>/dev/null || true
rm -f "$PIDFILE"
exit 0
