#!/usr/bin/env bash
# avvio di C2P su questa macchina: compila, avvia MariaDB e crea il database C2P dallo schema se manca,
# installa i pacchetti front-end, avvia fastcgi-mono-server4 (/ = C2P/src, /C2PReport =
# C2P_Report/src) dietro nginx su http://127.0.0.1:8080/ e il servizio di import.
# "scripts/start.sh stop" ferma quanto avviato.
set -euo pipefail
source "$(dirname "$0")/common.sh"
DATA=/var/lib/c2p
PORT=${C2P_PORT:-8080}

stop_all() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
    pkill -f "fastcgi-mono-server4.exe.*$RUN" 2>/dev/null || true
    [ -f "$DATA/cronjob.lock" ] && kill "$(cat "$DATA/cronjob.lock")" 2>/dev/null || true
    rm -f "$DATA/cronjob.lock"
    sleep 1
}

if [ "${1:-}" = "stop" ]; then
    stop_all
    exit 0
fi

ensure_packages mono:mono-complete mysqld:mariadb-server fastcgi-mono-server4:mono-fastcgi-server4 nginx:nginx-light npm:npm curl:curl
stop_all
start_db
# il database C2P si crea dallo schema solo se manca (C2P_NEWDB=1: lo ricrea, come fa test.sh)
if [ "${C2P_NEWDB:-0}" = 1 ] || ! mysql -uroot -e "USE C2P" 2>/dev/null; then
    create_db C2P
fi
build_all
mkdir -p "$RUN" "$DATA"/{import,archive,logs,pdf,mail,eventlog} "$ROOT"/C2P/src/temp "$ROOT"/C2P_Report/src/temp

# pacchetti front-end del markup (non versionati)
for site in C2P/src C2P_Report/src; do
    if [ ! -d "$ROOT/$site/node_modules/bootstrap" ]; then
        (cd "$ROOT/$site" && npm install --no-save --no-package-lock --silent bootstrap@3 jquery@3 jquery-ui@1 font-awesome@4 >/dev/null)
    fi
done

export MONO_IOMAP=all MONO_EVENTLOG_TYPE=local:$DATA/eventlog
nohup fastcgi-mono-server4 "/applications=/:$ROOT/C2P/src,/C2PReport:$ROOT/C2P_Report/src" \
    /socket=tcp:127.0.0.1:9000 /logfile="$RUN/fastcgi.log" /printlog=false "/verbose=false" \
    --name="$RUN" > "$RUN/fastcgi.out" 2>&1 &

cat > "$RUN/nginx.conf" <<NGINX
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
    access_log $RUN/nginx-access.log;
    client_max_body_size 20m;
    client_body_temp_path $RUN/nginx-body;
    fastcgi_temp_path $RUN/nginx-fastcgi;
    proxy_temp_path $RUN/nginx-proxy;
    uwsgi_temp_path $RUN/nginx-uwsgi;
    scgi_temp_path $RUN/nginx-scgi;
    server {
        listen 127.0.0.1:$PORT;
        location = / { return 302 /Default; }
        location = /C2PReport/ { return 302 /C2PReport/Default.aspx; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
NGINX
nginx -c "$RUN/nginx.conf"

# servizio di import (non per i test: C2P_SERVICE=0)
[ "${C2P_SERVICE:-1}" = 0 ] || (cd "$ROOT/C2P_CronJob/bin/Debug/net48" && mono-service -l:"$DATA/cronjob.lock" -d:"$PWD" C2P_CronJob.exe)

# attesa del primo avvio dei due siti (compilazione del markup)
for page in UserAdmin C2PReport/Default.aspx; do
    for _ in $(seq 1 90); do
        [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/$page")" = 200 ] && break
        sleep 1
    done
done
echo "C2P: http://127.0.0.1:$PORT/  (report: http://127.0.0.1:$PORT/C2PReport/)"
