#!/usr/bin/env bash
# Builds Galeria2 and serves it: MariaDB with the schema of db/, the YouTube Data API stand-in,
# Mono's FastCGI server and nginx, all on 127.0.0.1.
#   ./start.sh        serves http://127.0.0.1:8080/Galeria.aspx until stopped with Ctrl-C
#   ./start.sh test   starts the same, runs the tests, then stops it
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD run=$PWD/.run

missing=""
for p in mono-devel mono-fastcgi-server4 nginx-light mariadb-server curl; do
  dpkg -s $p >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
dotnet build src/Galeria2.csproj

pids=()
trap 'kill ${pids[*]} 2>/dev/null; wait' EXIT
rm -rf "$run" && mkdir -p "$run"
db="--no-defaults --socket=$run/db.sock"
mariadb-install-db --no-defaults --datadir="$run/db" --skip-test-db >/dev/null
mariadbd $db --datadir="$run/db" --user=root --bind-address=127.0.0.1 --port=3307 --log-error="$run/db.log" &
pids+=($!)
until mariadb-admin $db -uroot ping >/dev/null 2>&1; do kill -0 ${pids[0]}; sleep 1; done
mariadb $db -uroot < db/schema.sql

python3 stubs/youtube_api.py 8091 & pids+=($!)
fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 & pids+=($!)
cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $root/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
EOF
nginx -c "$run/nginx.conf" & pids+=($!)
# The first request compiles the page.
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:8080/Galeria.aspx && break; sleep 1; done
echo "Galeria2: http://127.0.0.1:8080/Galeria.aspx"

if [ "${1:-}" = test ]; then
  dotnet test tests/Galeria2.Tests.csproj
else
  wait
fi
