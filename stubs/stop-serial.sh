#!/bin/bash
# Stand-in tooling, not part of the product: stops the stand-in started by start-serial.sh <n>.
N="$1"
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PIDFILE="$STUBS/build/serial-$N.pid"
[ -f "$PIDFILE" ] || { echo "no stand-in on /dev/ttyUSB$N" >&2; exit 0; }
PID="$(cat "$PIDFILE")"
CHILDREN="$(pgrep -P "$PID" || true)"
kill "$PID" 2>/dev/null || true
for i in $(seq 30); do kill -0 "$PID" 2>/dev/null || break; sleep 0.1; done
for c in $CHILDREN; do kill "$c" 2>/dev/null || true; done
rm -f "$PIDFILE"
[ -L "/dev/ttyUSB$N" ] && rm -f "/dev/ttyUSB$N"
exit 0
