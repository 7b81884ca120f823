#!/usr/bin/env bash
# Makes the database of src/appsettings.json (ConnectionStrings:Sys) ready on this machine: installs
# Debian's postgresql when missing, starts its cluster, creates the role and the database when
# missing, and applies db/schema.sql (harmless on a second run). Run it as root.
set -e
cd "$(dirname "$0")/.."
connection=$(sed -n 's/.*"Sys": "\(.*\)".*/\1/p' src/appsettings.json)
part() { echo "$connection" | tr ';' '\n' | sed -n "s/^$1=//p"; }
user=$(part Username); password=$(part Password); database=$(part Database)

if [ -z "$(ls /usr/lib/postgresql 2>/dev/null)" ]; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
pg_lsclusters -h | grep -q "^$version main" || pg_createcluster "$version" main
pg_lsclusters -h | grep -q "^$version main .* online" || pg_ctlcluster "$version" main start

runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -v user="$user" -v password="$password" -v database="$database" <<'SQL'
select format('create role %I login password %L', :'user', :'password')
  where not exists (select from pg_roles where rolname = :'user') \gexec
select format('create database %I owner %I', :'database', :'user')
  where not exists (select from pg_database where datname = :'database') \gexec
SQL
PGPASSWORD="$password" PGOPTIONS="-c client_min_messages=warning" psql -q -v ON_ERROR_STOP=1 -h localhost -U "$user" -d "$database" -f db/schema.sql
