#!/usr/bin/env bash
# Starts PostgreSQL and, when the database is missing, creates it and loads src/schema.sql.
set -euo pipefail
cd "$(dirname "$0")"
pg_ctlcluster 15 main start 2>/dev/null || true
for i in $(seq 30); do pg_isready -q && break; sleep 1; done
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname = 'backoffice'\"" | grep -q 1 ||
  su postgres -c "psql -qc \"create role backoffice login password 'backoffice'\""
if ! su postgres -c "psql -tAc \"select 1 from pg_database where datname = 'backoffice'\"" | grep -q 1; then
  su postgres -c "createdb -O backoffice backoffice"
  PGPASSWORD=backoffice psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U backoffice backoffice -f src/schema.sql
fi
