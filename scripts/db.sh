#!/bin/bash
# Starts PostgreSQL 15 on 127.0.0.1 and creates the project's database when it is missing:
# role lormemex, an ICU zh-CN database (pinyin order), then the SQL Server stand-in's own SQL,
# web/App_Data/schema.sql and web/App_Data/seed.sql. Usage: scripts/db.sh [database-name]
# Does nothing when the database exists and was made from the same SQL.
set -e
cd "$(dirname "$0")/.."
DB="${1:-lormemex}"
ROLE=lormemex
VER=15
CLUSTER=main

# Debian's cluster tools: pg_ctlcluster switches to the postgres user itself (initdb refuses root).
pg_lsclusters -h | grep -q "^$VER $CLUSTER " || pg_createcluster "$VER" "$CLUSTER"
CONF="/etc/postgresql/$VER/$CLUSTER/conf.d/lormemex.conf"
if [ ! -f "$CONF" ]; then
  echo "listen_addresses = '127.0.0.1'" > "$CONF"
  pg_ctlcluster "$VER" "$CLUSTER" status >/dev/null 2>&1 && pg_ctlcluster "$VER" "$CLUSTER" restart
fi
pg_ctlcluster "$VER" "$CLUSTER" status >/dev/null 2>&1 || pg_ctlcluster "$VER" "$CLUSTER" start
PORT=$(pg_lsclusters -h | awk -v v="$VER" -v c="$CLUSTER" '$1==v && $2==c {print $3}')

su_psql() { runuser -u postgres -- psql -p "$PORT" -X -q -v ON_ERROR_STOP=1 -tA "$@"; }
for i in $(seq 1 30); do su_psql -c "select 1" >/dev/null 2>&1 && break; sleep 1; done

if [ -z "$(su_psql -c "select 1 from pg_roles where rolname = '$ROLE'")" ]; then
  su_psql -c "create role $ROLE login password '$ROLE'"
fi
# The database records which SQL made it; made from other SQL (the schema or seed changed), it is made anew.
# The seed is seed.sql, then the jobs' seeds in web/App_Data/seed/ in name order.
SQL="stubs/SqlServerStandIn/standin.sql web/App_Data/schema.sql web/App_Data/seed.sql $(ls web/App_Data/seed/*.sql 2>/dev/null || true)"
MADE="lormemex $(cat $SQL | sha1sum | cut -c1-40)"
if [ -n "$(su_psql -c "select 1 from pg_database where datname = '$DB'")" ]; then
  [ "$(su_psql -c "select shobj_description(oid, 'pg_database') from pg_database where datname = '$DB'")" = "$MADE" ] && exit 0
  echo "db.sh: database $DB was made from other SQL; making it anew"
  su_psql -c "drop database \"$DB\" with (force)"
fi

su_psql -c "create database \"$DB\" owner $ROLE locale_provider icu icu_locale 'zh-CN' locale 'C.UTF-8' encoding 'UTF8' template template0"
load() {
  PGPASSWORD="$ROLE" psql -h 127.0.0.1 -p "$PORT" -U "$ROLE" -d "$DB" -X -q -v ON_ERROR_STOP=1 -1 -f "$1" >/dev/null
}
failed=""
for f in $SQL; do
  load "$f" || { failed=$f; break; }
done
if [ -n "$failed" ]; then
  su_psql -c "drop database \"$DB\""
  echo "db.sh: loading $failed into database $DB failed" >&2
  exit 1
fi
su_psql -c "comment on database \"$DB\" is '$MADE'"
echo "db.sh: created database $DB on 127.0.0.1:$PORT"
