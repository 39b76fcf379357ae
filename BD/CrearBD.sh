#!/usr/bin/env bash
# Creates (anew) the role and database of the module on the local PostgreSQL 15 and loads the
# schema as their owner. Run as root: bash BD/CrearBD.sh
set -euo pipefail
cd "$(dirname "$0")"
# Started unless it answers already; a server left behind, still shutting down, is waited for.
for _ in $(seq 30); do
  pg_isready -q && break
  pg_ctlcluster 15 main start || sleep 1
done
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
