#!/usr/bin/env bash
# Instala o que o programa precisa (Mono, PostgreSQL, Xvfb), arranca o PostgreSQL em 127.0.0.1
# e cria a base de dados a partir de db/schema.sql se ainda não existe.
# Uso: bash scripts/setup.sh [nome-da-base]   (por omissão: facturacao)
set -e
cd "$(dirname "$0")/.."
db=${1:-facturacao}
need=""
command -v mono >/dev/null || need="$need mono-devel"
command -v pg_ctlcluster >/dev/null || need="$need postgresql"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
/usr/bin/python3 -c "import aiosmtpd" 2>/dev/null || need="$need python3-aiosmtpd"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$ver main .* online" || pg_ctlcluster "$ver" main start
for i in $(seq 30); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
su postgres -c "psql -qAtc \"select 1 from pg_roles where rolname='facturacao'\"" | grep -q 1 ||
  su postgres -c "psql -qc \"create role facturacao login password 'facturacao'\""
if [ "${RECREATE:-0}" = 1 ]; then su postgres -c "dropdb --if-exists $db"; fi
if ! su postgres -c "psql -qAtc \"select 1 from pg_database where datname='$db'\"" | grep -q 1; then
  su postgres -c "createdb -O facturacao $db"
  PGPASSWORD=facturacao psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U facturacao -d "$db" -f db/schema.sql >/dev/null
fi
