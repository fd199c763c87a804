#!/usr/bin/env bash
# Builds the site if needed, then serves src/ with Mono's FastCGI server behind nginx on
# 127.0.0.1:$PORT (8080 when unset), until Ctrl-C or TERM.
set -e
cd "$(dirname "$0")"
root=$PWD
port=${PORT:-8080}
dotnet build -v q -nologo src/IE9test.csproj
[ -f src/App_Data/aspnetdb.sqlite ] || sqlite3 src/App_Data/aspnetdb.sqlite < src/App_Data/aspnetdb.sql
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
master_process off;
error_log stderr;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $root/src;
        location / {
            index Default.aspx;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF
fastcgi-mono-server4 --applications=/:"$root/src" --socket=unix:"$run/fastcgi.sock" &
fastcgi=$!
nginx -p "$run" -c "$run/nginx.conf" &
nginx=$!
trap 'kill $fastcgi $nginx 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait
