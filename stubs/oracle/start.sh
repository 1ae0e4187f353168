#!/bin/sh
# Starts the PostgreSQL server that stands in for the Oracle server and makes the database orcl
# with the dictionary views, the ordinary login scott/tiger and the superuser login
# system/manager. Idempotent; run as root.
set -eu
dir=$(cd "$(dirname "$0")" && pwd)
version=$(ls /etc/postgresql | sort -n | tail -1)
pg_ctlcluster "$version" main status >/dev/null 2>&1 || pg_ctlcluster "$version" main start
runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -d postgres <<'SQL'
SELECT 'CREATE ROLE scott LOGIN PASSWORD ''tiger''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'scott') \gexec
SELECT 'CREATE ROLE system LOGIN SUPERUSER PASSWORD ''manager''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'system') \gexec
SQL
sh "$dir/load.sh" orcl
runuser -u postgres -- psql -X -q -d orcl -c "CREATE SCHEMA IF NOT EXISTS scott AUTHORIZATION scott"
