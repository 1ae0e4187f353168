#!/bin/sh
# The Oracle server's stand-in made of views over PostgreSQL's catalogs: loads oracle_dictionary.sql,
# then every other *.sql beside it in name order, into database DBNAME (created if missing) and puts
# sys on its search_path, so unqualified DUAL, NVL, DECODE, SYS_CONTEXT resolve. Idempotent. Run as the OS user postgres or with PGUSER set to a
# superuser (as root with no PGUSER it re-runs itself as postgres).
set -eu
db=${1:?usage: load.sh DBNAME}
dir=$(cd "$(dirname "$0")" && pwd)
if [ "$(id -u)" = 0 ] && [ -z "${PGUSER:-}" ]; then exec runuser -u postgres -- sh "$dir/load.sh" "$db"; fi
psql -X -q -v ON_ERROR_STOP=1 -v db="$db" -d postgres <<'SQL'
SELECT format('CREATE DATABASE %I', :'db') WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = :'db') \gexec
SQL
for file in "$dir/oracle_dictionary.sql" $(ls "$dir"/*.sql | grep -v '/oracle_dictionary\.sql$'); do
    psql -X -q -v ON_ERROR_STOP=1 -v db="$db" -v file="$file" -d "$db" <<'SQL'
\i :file
ALTER DATABASE :"db" SET search_path TO "$user", public, sys;
SQL
done
