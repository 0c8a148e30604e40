#!/usr/bin/env bash
# Starts a throwaway PostgreSQL on 127.0.0.1 at a free port, exports BACKEND_DB as its Npgsql
# connection string, runs the given command, then stops the server and removes its folder.
set -euo pipefail
PGBIN=/usr/lib/postgresql/15/bin
if [ ! -x "$PGBIN/initdb" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
DIR=$(mktemp -d)
if [ "$(id -u)" = 0 ]; then chown postgres "$DIR"; fi
cleanup() { as_postgres "$PGBIN/pg_ctl" -D "$DIR/data" -m fast stop >/dev/null 2>&1 || true; rm -rf "$DIR"; }
trap cleanup EXIT
PORT=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
as_postgres "$PGBIN/initdb" -D "$DIR/data" -U postgres -A trust >/dev/null
as_postgres "$PGBIN/pg_ctl" -D "$DIR/data" -l "$DIR/log" -w \
  -o "-p $PORT -k $DIR -c listen_addresses=127.0.0.1" start >/dev/null
export BACKEND_DB="Host=127.0.0.1;Port=$PORT;Username=postgres;Database=backend"
"$@"
