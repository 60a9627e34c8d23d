#!/bin/bash
# Stand-in tooling, not part of the product: starts the AT device stand-in as <MODEL> on UDP
# 127.0.0.2:<port> with device MAC <MAC> (12 hex digits), in the background.
# Usage: start-udp.sh <port> <MODEL> <MAC> [logfile]   (log default: stubs/build/udp-<port>.log, emptied)
# Stop with stop-udp.sh <port>.
set -e
PORT="$1"; MODEL="$2"; MAC="$3"
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
if [ -z "$PORT" ] || [ -z "$MODEL" ] || [ -z "$MAC" ]; then echo "usage: $0 <port> <MODEL> <MAC> [logfile]" >&2; exit 2; fi
LOG="${4:-$STUBS/build/udp-$PORT.log}"
bash "$STUBS/build.sh"
: > "$LOG"
ERR="$STUBS/build/udp-$PORT.err"
: > "$ERR"
mono "$STUBS/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe" udp "$PORT" "$MODEL" "$MAC" "$LOG" \
    </dev/null >>"$ERR" 2>&1 &
PID=$!
echo $PID > "$STUBS/build/udp-$PORT.pid"
for i in $(seq 100); do grep -q "on udp" "$ERR" && break; kill -0 $PID 2>/dev/null || break; sleep 0.1; done
if ! grep -q "on udp" "$ERR"; then cat "$ERR" >&2; exit 1; fi
