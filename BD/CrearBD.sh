#!/usr/bin/env bash
# Creates (anew) the role and database of the module on the local PostgreSQL 15 and loads the
# schema as their owner. Run as root: bash BD/CrearBD.sh
set -euo pipefail
cd "$(dirname "$0")"
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DROP DATABASE IF EXISTS calendarios;
DO $$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'calendarios') THEN
    CREATE ROLE calendarios LOGIN PASSWORD 'calendarios';
  END IF;
END $$;
CREATE DATABASE calendarios OWNER calendarios;
SQL
PGPASSWORD=calendarios psql -q -h 127.0.0.1 -U calendarios -d calendarios -v ON_ERROR_STOP=1 -f Esquema.sql
