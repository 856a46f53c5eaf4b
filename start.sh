#!/bin/bash
# Starts the site: the SQL Server stand-in (stubs/) with the schema and sample rows, Mono's
# FastCGI server for src/, and nginx in front of it. Runs until stopped (Ctrl-C).
cd "$(dirname "$0")"
DB=${DB:-/tmp/hospital.db}
rm -f "$DB"
trap 'kill $pids 2>/dev/null' EXIT
trap 'exit' INT TERM
python3 stubs/tds_sqlite.py 1433 "$DB" src/App_Data/schema.sql src/App_Data/sample.sql & pids="$!"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 & pids="$pids $!"
nginx -p "$PWD/" -c conf/nginx.conf -e stderr & pids="$pids $!"
echo "Open http://127.0.0.1:8080/home.aspx"
wait
