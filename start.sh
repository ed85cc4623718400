#!/bin/sh
# Starts the built program with the stand-ins from stubs/ (see README.md).
here=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
export PATH="$here/stubs/bin:$PATH"
export BROWSER="$here/stubs/bin/browser"
# The system folder is the root here: lay the stand-in hosts file, never over one that is there.
[ -e /drivers/etc/hosts ] || { mkdir -p /drivers/etc && cp "$here/stubs/hosts" /drivers/etc/hosts; }
port=${STUB_PORT:-8765}
python3 "$here/stubs/webserver.py" "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
export http_proxy="http://127.0.0.1:$port/"
exe="$here/AnyWeblock/bin/Debug/net48/AnyWeblock.exe"
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a mono "$exe"; fi
