#!/usr/bin/env bash
# Builds everything, starts the SQL Server stand-in (PostgreSQL behind it) for the tests that need a
# server, and runs all tests under Mono, Windows Forms tests on a virtual display. The registry the
# program reads lives in a fresh folder, so no earlier run leaks in.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_REGISTRY_PATH="$(mktemp -d)"
export MONO_IOMAP=all
export STANDIN_PORT="${STANDIN_PORT:-14331}"
dotnet build BackEnd.slnx || exit 1
pid=$(bash stubs/SqlServer/start.sh "$STANDIN_PORT" garraNo | tail -n 1)
log="$(mktemp)"
xvfb-run -a dotnet test BackEnd.slnx --no-build 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
case "$pid" in ''|*[!0-9]*) ;; *) kill "$pid" 2>/dev/null ;; esac
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
echo "$passed passed, $failed failed"
exit $status
