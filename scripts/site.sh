#!/usr/bin/env bash
# Installs what is missing, builds, and starts/stops MariaDB and the site (nginx + fastcgi-mono-server4).
#   scripts/site.sh start   start DB and site on http://127.0.0.1:8080/ and keep them running
#   scripts/site.sh test    fresh DB, start, run the tests, stop what it started
#   scripts/site.sh stop    stop what start started
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN="$ROOT/run"
# The ports may be overridden; Web.config names the DB port.
DB_PORT=${DB_PORT:-3307} FCGI_PORT=${FCGI_PORT:-9070} WEB_PORT=${WEB_PORT:-8080}
export MONO_IOMAP=all

install_deps() {
  local missing=0
  for c in mono fastcgi-mono-server4 nginx mariadbd mariadb-install-db; do command -v "$c" >/dev/null || missing=1; done
  if [ $missing = 1 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light mariadb-server
  fi
}

build() {
  dotnet build "$ROOT/src/PelriBex.csproj" -nologo -v q -clp:ErrorsOnly
}

sql() { mariadb --socket="$RUN/mysql.sock" -u root "$@"; }

start_db() {
  mkdir -p "$RUN"
  local fresh=0
  if [ ! -d "$RUN/db/mysql" ]; then
    mkdir -p "$RUN/db"
    mariadb-install-db --datadir="$RUN/db" --user=root --auth-root-authentication-method=socket >"$RUN/db-install.log" 2>&1
    fresh=1
  fi
  mariadbd --datadir="$RUN/db" --user=root --bind-address=127.0.0.1 --port=$DB_PORT \
    --socket="$RUN/mysql.sock" --pid-file="$RUN/mysql.pid" --character-set-server=utf8mb4 \
    --collation-server=utf8mb4_general_ci --log-error="$RUN/mysql.err" &
  for _ in $(seq 60); do mariadb-admin --socket="$RUN/mysql.sock" -u root ping >/dev/null 2>&1 && break; sleep 0.5; done
  if [ $fresh = 1 ]; then
    sql -e "DELETE FROM mysql.global_priv WHERE User=''; FLUSH PRIVILEGES;
      CREATE DATABASE pelribex CHARACTER SET utf8mb4;
      CREATE USER 'app'@'localhost' IDENTIFIED BY 'app'; CREATE USER 'app'@'127.0.0.1' IDENTIFIED BY 'app';
      GRANT ALL ON pelribex.* TO 'app'@'localhost'; GRANT ALL ON pelribex.* TO 'app'@'127.0.0.1';"
    for f in "$ROOT"/src/App_Data/*.sql; do sql pelribex < "$f"; done
  fi
}

start_site() {
  mkdir -p "$RUN/nginx"
  cat > "$RUN/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/nginx/body; fastcgi_temp_path $RUN/nginx/fastcgi;
  proxy_temp_path $RUN/nginx/proxy; uwsgi_temp_path $RUN/nginx/uwsgi; scgi_temp_path $RUN/nginx/scgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$WEB_PORT;
    root $ROOT/src;
    charset utf-8;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
  fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:$FCGI_PORT >"$RUN/fastcgi.log" 2>&1 &
  echo $! > "$RUN/fastcgi.pid"
  nginx -c "$RUN/nginx.conf"
  for _ in $(seq 120); do
    curl -sf -o /dev/null "http://127.0.0.1:$WEB_PORT/default.aspx" && return 0; sleep 1
  done
  echo "site did not start" >&2; return 1
}

stop_all() {
  [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
  [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
  [ -f "$RUN/mysql.pid" ] && kill "$(cat "$RUN/mysql.pid")" 2>/dev/null || true
  rm -f "$RUN/fastcgi.pid" "$RUN/nginx.pid"
  sleep 1
}

case "${1:-}" in
  start)
    install_deps; build; stop_all; start_db; start_site
    echo "PelriBex runs on http://127.0.0.1:$WEB_PORT/ (log in as admin/admin); stop with scripts/site.sh stop" ;;
  test)
    install_deps; build; stop_all; rm -rf "$RUN/db"; start_db
    trap stop_all EXIT
    start_site
    PELRIBEX_URL="http://127.0.0.1:$WEB_PORT/" PELRIBEX_DB="Server=127.0.0.1;Port=$DB_PORT;Database=pelribex;User ID=app;Password=app" dotnet test "$ROOT/tests/PelriBex.Tests/PelriBex.Tests.csproj" -nologo --logger "console;verbosity=normal" ;;
  stop) stop_all ;;
  *) echo "usage: $0 start|test|stop" >&2; exit 2 ;;
esac
