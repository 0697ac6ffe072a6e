#!/usr/bin/env bash
# Starts the SQL Server stand-in (a TDS server that keeps its databases in PostgreSQL) in the
# background on 127.0.0.1,PORT and waits until it accepts connections.
#
#   stubs/SqlServer/start.sh PORT [REPOSITORY_DB]
#
#   PORT           the TCP port (the registry's ServerName is then "127.0.0.1,PORT")
#   REPOSITORY_DB  the repository database, as the registry's DBName (default: garraNo)
#
# Environment (optional):
#   STANDIN_USER / STANDIN_PASSWORD  the SQL login = PostgreSQL role (default garrano / garrano)
#   STANDIN_EXE                      the built stand-in (default stubs/SqlServer/bin/Debug/SqlServerStandIn.exe)
#   STANDIN_LOG                      its output (default /tmp/sqlserver-standin-PORT.log)
#
# Idempotent, and installs and builds nothing (build first: dotnet build stubs/SqlServer/SqlServer.csproj,
# or the solution): starts the PostgreSQL cluster if it is down, creates the role (LOGIN CREATEDB) and
# the repository database (owned by it) if absent, then starts the stand-in unless something already
# listens on PORT. The repository's tables are created by the stand-in at the first login. Prints
# the stand-in's process id on its last line. Run as root (it uses the postgres account for psql).
set -euo pipefail

port="${1:?usage: start.sh PORT [REPOSITORY_DB]}"
db="${2:-garraNo}"
user="${STANDIN_USER:-garrano}"
password="${STANDIN_PASSWORD:-garrano}"
here="$(cd "$(dirname "$0")" && pwd)"
exe="${STANDIN_EXE:-$here/bin/Debug/SqlServerStandIn.exe}"
log="${STANDIN_LOG:-/tmp/sqlserver-standin-$port.log}"

accepts() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# PostgreSQL: the first cluster pg_lsclusters lists (Debian's 15/main), started if down.
read -r pg_version pg_cluster pg_port pg_status _ < <(pg_lsclusters -h | head -n 1)
if [ "$pg_status" != "online" ]; then
  pg_ctlcluster "$pg_version" "$pg_cluster" start
fi
for _ in $(seq 1 30); do accepts "$pg_port" && break; sleep 1; done

as_postgres() {
  if command -v runuser >/dev/null 2>&1; then (cd / && runuser -u postgres -- "$@"); else (cd / && su postgres -c "$(printf '%q ' "$@")"); fi
}
as_postgres psql -X -q -v ON_ERROR_STOP=1 -p "$pg_port" -v user="$user" -v password="$password" -v db="$db" <<'SQL'
SELECT NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'user') AS need_role \gset
\if :need_role
CREATE ROLE :"user" LOGIN CREATEDB PASSWORD :'password';
\endif
SELECT NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = :'db') AS need_db \gset
\if :need_db
CREATE DATABASE :"db" OWNER :"user";
\endif
SQL

if accepts "$port"; then
  echo "something already listens on 127.0.0.1,$port; not starting another stand-in" >&2
  exit 0
fi
if [ ! -f "$exe" ]; then
  echo "no $exe: build stubs/SqlServer/SqlServer.csproj first" >&2
  exit 1
fi

setsid mono "$exe" --port "$port" --pg "Host=127.0.0.1;Port=$pg_port" --repository "$db" >"$log" 2>&1 < /dev/null &
pid=$!
for _ in $(seq 1 60); do
  if accepts "$port"; then
    echo "SQL Server stand-in on 127.0.0.1,$port (login $user, repository $db, log $log)"
    echo "$pid"
    exit 0
  fi
  if ! kill -0 "$pid" 2>/dev/null; then
    echo "the stand-in stopped:" >&2
    cat "$log" >&2
    exit 1
  fi
  sleep 0.5
done
echo "the stand-in does not accept on port $port after 30 s (log $log)" >&2
exit 1
