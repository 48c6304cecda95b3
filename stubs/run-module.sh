#!/bin/bash
# Starts the stand-in module (stubs/ModuleStandIn, a stand-in for the A80 I/O module) with the
# given arguments, first building it and the pty shim (stubs/ptyshim) when they are missing or
# older than their source. "--build" alone only builds.
#   stubs/run-module.sh --tcp 127.0.0.2:502 --pty /tmp/ttyA80 [--id 1] [--model 0x8019] [--suffix ""]
#       [--firmware 0x10] [--baud 9600] [--parity N|O|E] [--stop 1|2] [--date 0xFFFF] [--verbose]
# A serial client opens the --pty path under LD_PRELOAD=$PTYSHIM (default /tmp/ptyshim.so).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
shim="${PTYSHIM:-/tmp/ptyshim.so}"
exe="$here/ModuleStandIn/bin/Release/net48/ModuleStandIn.exe"
if [ ! -f "$shim" ] || [ "$here/ptyshim/ptyshim.c" -nt "$shim" ]; then
    gcc -shared -fPIC -o "$shim" "$here/ptyshim/ptyshim.c" -ldl
fi
if [ ! -f "$exe" ] || [ -n "$(find "$here/ModuleStandIn" -maxdepth 1 -name '*.cs*' -newer "$exe")" ]; then
    dotnet build -nologo -v q -c Release "$here/ModuleStandIn/ModuleStandIn.csproj" >&2
fi
[ "$*" = "--build" ] && exit 0
exec mono "$exe" "$@"
