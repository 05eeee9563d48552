#!/usr/bin/env bash
# ./run.sh start : install what is missing, build, start MariaDB and the site on http://127.0.0.1:8080/, stay up
# ./run.sh test  : the same on a fresh database, then run the tests and stop everything
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
RUN=$ROOT/run
SITE=$ROOT/site

install() {
    local need="" c
    for c in mcs:mono-devel fastcgi-mono-server4:mono-fastcgi-server4 nginx:nginx-light mariadbd:mariadb-server; do
        command -v "${c%%:*}" >/dev/null || need="$need ${c#*:}"
    done
    if [ -n "$need" ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
    fi
}

stop() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    [ -f "$RUN/mariadb.pid" ] && kill "$(cat "$RUN/mariadb.pid")" 2>/dev/null || true
    sleep 1
    rm -f "$RUN"/*.pid
}

start() {
    stop
    mkdir -p "$RUN"/{nb,nf,np,nu,ns} /tmp/fenvevex-mail
    if [ ! -d "$RUN/data" ]; then
        mariadb-install-db --user=root --datadir="$RUN/data" --auth-root-authentication-method=normal >"$RUN/db-install.log"
    fi
    mariadbd --user=root --datadir="$RUN/data" --socket="$RUN/sock" --port=3306 --bind-address=127.0.0.1 \
        --pid-file="$RUN/mariadb.pid" >"$RUN/mariadb.log" 2>&1 &
    for _ in $(seq 60); do [ -S "$RUN/sock" ] && break; sleep 1; done
    local db="mariadb -uroot --socket=$RUN/sock"
    [ "${1:-}" = fresh ] && $db -e "DROP DATABASE IF EXISTS fenvevex"
    $db -e "DELETE FROM mysql.global_priv WHERE User=''; FLUSH PRIVILEGES;
        CREATE DATABASE IF NOT EXISTS fenvevex CHARACTER SET utf8mb4;
        CREATE USER IF NOT EXISTS 'fenvevex'@'localhost' IDENTIFIED BY 'fenvevex';
        CREATE USER IF NOT EXISTS 'fenvevex'@'127.0.0.1' IDENTIFIED BY 'fenvevex';
        GRANT ALL ON fenvevex.* TO 'fenvevex'@'localhost'; GRANT ALL ON fenvevex.* TO 'fenvevex'@'127.0.0.1';"
    $db fenvevex <schema.sql

    cat >"$RUN/nginx.conf" <<CONF
worker_processes 1;  pid $RUN/nginx.pid;  error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN/nb; fastcgi_temp_path $RUN/nf; proxy_temp_path $RUN/np;
  uwsgi_temp_path $RUN/nu; scgi_temp_path $RUN/ns;
  server {
    listen 127.0.0.1:8080;
    root $SITE;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
    fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:9000 >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    nginx -c "$RUN/nginx.conf"
    for _ in $(seq 120); do
        curl -sf -o /dev/null http://127.0.0.1:8080/login.aspx && return 0
        sleep 1
    done
    echo "the site did not answer; see $RUN/fastcgi.log" >&2
    return 1
}

install
dotnet build FenveVex.csproj -nologo -v q
case "${1:-start}" in
    start)
        start
        echo "FenveVex: sign in at http://127.0.0.1:8080/login.aspx"
        trap stop EXIT INT TERM
        wait
        ;;
    test)
        dotnet build tests/FenveVex.Tests.csproj -nologo -v q
        start fresh
        trap stop EXIT
        rm -f /tmp/fenvevex-mail/*.eml
        status=0
        mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
            tests/bin/FenveVex.Tests.dll -parallel none | tee "$RUN/tests.log" || status=$?
        # total, errors, failed, skipped from the runner's summary
        set -- $(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$RUN/tests.log" | grep -oE '[0-9]+') 0 0 0 0
        echo "$(($1 - $2 - $3 - $4)) passed, $(($2 + $3)) failed"
        exit $status
        ;;
esac
