#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:$PORT/ (MariaDB, fastcgi-mono-server4, nginx)
# until stopped. SITE (default src/EAs), PORT (default 8080) and DATA (database and run files,
# default .data) may be set; the database port is the one in the site's web.config, and a database
# already answering there is used as it is. NO_BUILD=1 skips the build.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
SITE=$(realpath "${SITE:-$root/src/EAs}")
PORT=${PORT:-8080}
DATA=$(realpath -m "${DATA:-$root/.data}")
DB_PORT=$(grep -o 'Port=[0-9]*' "$SITE/web.config" | cut -d= -f2)
[ -n "${NO_BUILD:-}" ] || dotnet build "$root/src/EA.csproj"
run=$DATA/run-$PORT
mkdir -p "$run"
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM

if ! mariadb-admin --protocol=tcp -h127.0.0.1 -P"$DB_PORT" ping >/dev/null 2>&1; then
  new=
  if [ ! -d "$DATA/db/mysql" ]; then
    new=1
    mariadb-install-db --no-defaults --datadir="$DATA/db" --auth-root-authentication-method=normal >/dev/null
  fi
  mariadbd --no-defaults --datadir="$DATA/db" --socket="$DATA/db.sock" --pid-file="$DATA/db.pid" \
    --port="$DB_PORT" --bind-address=127.0.0.1 --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_unicode_ci --user="$(id -un)" \
    >"$DATA/db.log" 2>&1 &
  until mariadb-admin --socket="$DATA/db.sock" -uroot ping >/dev/null 2>&1; do sleep 0.5; done
  if [ -n "$new" ]; then
    cat "$root/src/EAs/App_Data/schema.sql" "$root/stubs/tsql.sql" "$root/src/EAs/App_Data/seed.sql" |
      mariadb --socket="$DATA/db.sock" -uroot
  fi
fi

fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORT + 10000)) >"$run/mono.log" 2>&1 &

cat >"$run/nginx.conf" <<CONF
$([ "$(id -u)" = 0 ] && echo "user root;")
daemon off;
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((PORT + 10000));
    }
  }
}
CONF
nginx -p "$run" -c "$run/nginx.conf" &
echo "Serving $SITE at http://127.0.0.1:$PORT/"
wait -n
