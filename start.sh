#!/usr/bin/env bash
# Starts the program as its users start it, on this machine:
#   - PostgreSQL and the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1,PORT when they are not running,
#     and the web services stand-in (stubs/WebServices: licence server, ads) on 127.0.0.1:14340;
#   - the registry settings the program reads, where they are absent (Mono keeps HKLM under
#     $MONO_REGISTRY_PATH, default /etc/mono/registry): the repository server 127.0.0.1,PORT, its
#     database, time-out, SQL authentication and the login Util reads;
#   - garraNo.exe under Mono, on $DISPLAY or, without one, on a virtual display.
#
#   bash start.sh [ARGUMENTS OF garraNo.exe]      (PORT: $STANDIN_PORT, default 14330)
set -euo pipefail
cd "$(dirname "$0")"
port="${STANDIN_PORT:-14330}"
exe=001_PelriLix/bin/Debug/garraNo.exe
[ -f "$exe" ] && [ -f stubs/SqlServer/bin/Debug/SqlServerStandIn.exe ] && [ -f stubs/WebServices/bin/Debug/WebServicesStandIn.exe ] || dotnet build BackEnd.slnx
bash stubs/SqlServer/start.sh "$port" garraNo >/dev/null
bash stubs/WebServices/start.sh 14340 >/dev/null   # the licence server and ads service (App.config names the port)

registry="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software"
# seed KEY NAME=VALUE...: writes the key's values.xml when the key has none yet.
seed() {
  local dir="$registry/$1"; shift
  [ -f "$dir/values.xml" ] && return 0
  mkdir -p "$dir"
  { echo "<values>"; for pair in "$@"; do echo "<value name=\"${pair%%=*}\" type=\"string\">${pair#*=}</value>"; done; echo "</values>"; } > "$dir/values.xml"
}
seed "fabrikam labs/garrano/db setting" "ServerName=127.0.0.1,$port" DBName=garraNo TimeOut=30 \
  IS_SQL_AUTHENTICATION_ONLY=yes IsNTAuthentication=no DB_USER_NAME=garrano DB_Password=garrano
seed "melnezo/garrano/db setting" DefaultBinary=0x0 DefaultDatetime=1900-01-01 DefaultNumeric=0 DefaultString= \
  CheckColumnsOrder=no DataRowsThreshold=1000 CheckRowsThreshold=yes CheckPKCompatibility=yes \
  FT_UNCHANGED=no FT_BASE_ONLY=yes FT_COMPARE_ONLY=yes FT_COLUMN_CHANGE=yes FT_CHILD_CHANGE=yes
seed "extreme technologies/garrano/db setting" LogEnabled=0 TracingEnabled=0 LogLevel=1 TraceLevel=0 TraceFile=/tmp/garraNoTrace.txt

export MONO_IOMAP=all
cd "$(dirname "$exe")"
if [ -n "${DISPLAY:-}" ]; then exec mono garraNo.exe "$@"; else exec xvfb-run -a mono garraNo.exe "$@"; fi
