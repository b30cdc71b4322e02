#!/usr/bin/env bash
# Starts the PostgreSQL 15 server that the project runs against, on localhost:5433, and creates the
# database northwind. Run as root; installs Debian's postgresql when it is missing. A second run does no harm.
set -e
bin=/usr/lib/postgresql/15/bin
data=/var/lib/postgresql/northwind
port=5433
if [ ! -d "$bin" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
pg() { runuser -u postgres -- "$@"; }
if [ ! -f "$data/PG_VERSION" ]; then
	install -d -o postgres -g postgres "$data"
	pg "$bin/initdb" -D "$data" -U postgres -A trust >/dev/null
fi
if ! pg "$bin/pg_ctl" -D "$data" status >/dev/null; then
	pg "$bin/pg_ctl" -D "$data" -w -l "$data/server.log" -o "-p $port -c listen_addresses=localhost -k /tmp" start
fi
if [ -z "$(pg "$bin/psql" -h localhost -p $port -tAc "select 1 from pg_database where datname = 'northwind'")" ]; then
	pg "$bin/createdb" -h localhost -p $port northwind
fi
