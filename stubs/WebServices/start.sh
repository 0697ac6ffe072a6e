#!/usr/bin/env bash
# Starts the web services stand-in (the vendor's licence server, which refuses, and its ads service,
# which has no ads) in the background on http://127.0.0.1:PORT/ unless something already listens there.
#
#   stubs/WebServices/start.sh [PORT]     (default 14340, the port 001_PelriLix/App.config names)
#
# Environment (optional): WEBSERVICES_EXE (default stubs/WebServices/bin/Debug/WebServicesStandIn.exe),
# WEBSERVICES_LOG (default /tmp/webservices-standin-PORT.log). Builds nothing. Prints the stand-in's
# process id on its last line.
set -euo pipefail

port="${1:-14340}"
here="$(cd "$(dirname "$0")" && pwd)"
exe="${WEBSERVICES_EXE:-$here/bin/Debug/WebServicesStandIn.exe}"
log="${WEBSERVICES_LOG:-/tmp/webservices-standin-$port.log}"

accepts() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if accepts "$port"; then
  echo "something already listens on 127.0.0.1:$port; not starting another stand-in" >&2
  exit 0
fi
if [ ! -f "$exe" ]; then
  echo "no $exe: build stubs/WebServices/WebServices.csproj first" >&2
  exit 1
fi
setsid mono "$exe" --port "$port" >"$log" 2>&1 < /dev/null &
pid=$!
for _ in $(seq 1 40); do
  if accepts "$port"; then
    echo "web services stand-in on http://127.0.0.1:$port/ (log $log)"
    echo "$pid"
    exit 0
  fi
  if ! kill -0 "$pid" 2>/dev/null; then
    echo "the stand-in stopped:" >&2
    cat "$log" >&2
    exit 1
  fi
  sleep 0.25
done
echo "the stand-in does not accept on port $port after 10 s (log $log)" >&2
exit 1
