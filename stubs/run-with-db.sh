#!/usr/bin/env bash
# Stand-in for SQL Server (TDS) that runs the calls on PostgreSQL: starts a private PostgreSQL 15
# cluster, loads db/*.sql, starts the stand-in (stubs/SqlServer) on 127.0.0.1:1433,
# runs the given command (under xvfb-run when there is no DISPLAY), stops both and exits with its code.
# Usage: stubs/run-with-db.sh dotnet test tests/Consulta_DJAI.Tests
set -e
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
root="$(dirname "$here")"
pgbin=/usr/lib/postgresql/15/bin
[ $# -gt 0 ] || { echo "usage: $0 command [args...]" >&2; exit 2; }

tmp="$(mktemp -d /tmp/run-with-db.XXXXXX)"
if [ "$(id -u)" = 0 ]; then chown postgres "$tmp"; as_pg() { runuser -u postgres -- "$@"; }; else as_pg() { "$@"; }; fi
stub=""
cleanup() {
    [ -n "$stub" ] && kill "$stub" 2>/dev/null && wait "$stub" 2>/dev/null
    as_pg "$pgbin/pg_ctl" -D "$tmp/data" -m fast -w stop >/dev/null 2>&1 || true
    rm -rf "$tmp"
}
trap cleanup EXIT
trap 'exit 130' INT TERM

pgport="$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')"
as_pg "$pgbin/initdb" -D "$tmp/data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >"$tmp/initdb.log" 2>&1 \
    || { cat "$tmp/initdb.log" >&2; exit 1; }
as_pg "$pgbin/pg_ctl" -D "$tmp/data" -l "$tmp/data/pg.log" -w \
    -o "-p $pgport -k $tmp -c listen_addresses=127.0.0.1" start >/dev/null \
    || { cat "$tmp/data/pg.log" >&2; exit 1; }
sql() { PGOPTIONS="-c client_min_messages=warning" psql -X -q -h 127.0.0.1 -p "$pgport" -U postgres -v ON_ERROR_STOP=1 "$@"; }
sql -d postgres -c "CREATE DATABASE djai"
for f in "$root"/db/*.sql; do
    if [ -e "$f" ]; then sql -d djai -f "$f" >/dev/null; fi
done

dotnet build "$here/SqlServer/SqlServer.csproj" -nologo -v q -o "$tmp/tds" >"$tmp/build.log" 2>&1 \
    || { cat "$tmp/build.log" >&2; exit 1; }
listening() { (exec 3<>"/dev/tcp/127.0.0.1/1433") 2>/dev/null; }
if listening; then echo "port 1433 is already in use" >&2; exit 1; fi
dotnet "$tmp/tds/SqlServer.dll" \
    --pg "Host=127.0.0.1;Port=$pgport;Username=postgres;Database=djai" &
stub=$!
for _ in $(seq 150); do
    listening && break
    kill -0 "$stub" 2>/dev/null || break
    sleep 0.2
done
listening || { echo "SQL Server stand-in did not start" >&2; exit 1; }

set +e
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a "$@"; else "$@"; fi
exit $?
