#!/bin/bash
# Stand-in tooling, not part of the product: starts the AT device stand-in as <MODEL> behind
# /dev/ttyUSB<n> (socat pty <-> stand-in's stdin/stdout) and prints the LD_PRELOAD line that a
# Mono program needs to open that pty:   eval "$(bash stubs/start-serial.sh 0 LTE-364-S4)"
# Usage: start-serial.sh <n> <MODEL> [logfile]   (log default: stubs/build/ttyUSB<n>.log, emptied)
# Stop with stop-serial.sh <n>.
set -e
N="$1"; MODEL="$2"
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
if [ -z "$N" ] || [ -z "$MODEL" ]; then echo "usage: $0 <n> <MODEL> [logfile]" >&2; exit 2; fi
LOG="${3:-$STUBS/build/ttyUSB$N.log}"
bash "$STUBS/build.sh"
LINK="/dev/ttyUSB$N"
if [ -e "$LINK" ]; then echo "$LINK exists already" >&2; exit 1; fi
: > "$LOG"
EXE="$STUBS/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe"
socat "pty,link=$LINK,raw,echo=0" "EXEC:mono $EXE serial $MODEL $LOG" \
    </dev/null >>"$STUBS/build/ttyUSB$N.err" 2>&1 &
echo $! > "$STUBS/build/serial-$N.pid"
for i in $(seq 100); do [ -e "$LINK" ] && break; sleep 0.1; done
if [ ! -e "$LINK" ]; then echo "socat did not create $LINK (see $STUBS/build/ttyUSB$N.err)" >&2; exit 1; fi
echo "export LD_PRELOAD=$STUBS/build/libttyfix.so"
