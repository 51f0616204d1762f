#!/usr/bin/env bash
# Starts one program behind nginx, in the foreground (Ctrl-C stops it):
#   bash start.sh 004   TelerikMvcApplication1 on http://127.0.0.1:8004/
#   bash start.sh 003   Solrilio on http://127.0.0.1:8003/
# Builds the program, makes App_Data/solrilio.db from App_Data/solrilio.sql when it is absent (or,
# with SOLRILIO_FRESH=1, anew), then serves it with fastcgi-mono-server4.
set -euo pipefail
cd "$(dirname "$0")"
case "${1:-}" in
    004) app=$PWD/TelerikMvcApplication1/src ;;
    003) app=$PWD/Solrilio/src ;;
    *) echo "usage: bash start.sh 004|003" >&2; exit 2 ;;
esac
port=80${1:1}
fastcgi=90${1:1}
dotnet build "$app" -nologo -v q
if [ -n "${SOLRILIO_FRESH:-}" ] || [ ! -f "$app/App_Data/solrilio.db" ]; then
    rm -f "$app/App_Data/solrilio.db"
    sqlite3 "$app/App_Data/solrilio.db" < "$app/App_Data/solrilio.sql"
fi
run=/tmp/solrilio-$1
mkdir -p "$run"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    server {
        listen 127.0.0.1:$port;
        location / {
            fastcgi_pass 127.0.0.1:$fastcgi;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME $app\$fastcgi_script_name;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$app" /socket=tcp:127.0.0.1:$fastcgi &
trap 'kill $! 2>/dev/null' EXIT
nginx -c "$run/nginx.conf"
