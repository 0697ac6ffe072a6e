#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, Windows Forms tests on a virtual display.
# The registry the program reads lives in a fresh folder, so no earlier run leaks in.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_REGISTRY_PATH="$(mktemp -d)"
export MONO_IOMAP=all
log="$(mktemp)"
xvfb-run -a dotnet test BackEnd.slnx 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
passed=$(grep -oE 'Passed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: +[0-9]+' "$log" | awk '{s+=$2} END {print s+0}')
echo "$passed passed, $failed failed"
exit $status
