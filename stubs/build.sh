#!/bin/bash
# Stand-in tooling, not part of the product: builds what the device stand-ins need.
#   stubs/build/libttyfix.so   LD_PRELOAD library that lets Mono open a pty as a serial port
#   stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe   the AT device stand-in (run by mono)
# Each is rebuilt only when its sources are newer. Prints nothing on success but the export line
# with -p:  eval "$(bash stubs/build.sh -p)"  sets LD_PRELOAD for this shell.
set -e
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
mkdir -p "$STUBS/build"
LIB="$STUBS/build/libttyfix.so"
EXE="$STUBS/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe"
if [ ! -f "$LIB" ] || [ "$STUBS/preload/ttyfix.c" -nt "$LIB" ]; then
    gcc -shared -fPIC -O2 -Wall -o "$LIB" "$STUBS/preload/ttyfix.c" -ldl >&2
fi
if [ ! -f "$EXE" ] || [ -n "$(find "$STUBS/DeviceStandIn" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$EXE")" ]; then
    # the lock keeps parallel callers (tests) from building at the same time
    # no build servers left behind (they would hold the caller's pipes open)
    ( flock 9
      dotnet build "$STUBS/DeviceStandIn/DeviceStandIn.csproj" -nologo -v q -nodeReuse:false \
          -p:UseSharedCompilation=false >"$STUBS/build/standin-build.log" 2>&1 \
          || { cat "$STUBS/build/standin-build.log" >&2; exit 1; }
    ) 9>"$STUBS/build/.build.lock"
fi
if [ "$1" = "-p" ]; then echo "export LD_PRELOAD=$LIB"; fi
