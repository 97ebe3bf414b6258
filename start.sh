#!/usr/bin/env bash
# Starts the web console on 127.0.0.1:PORT (default 8080): Mono's FastCGI server behind nginx.
# Builds first when out/site is missing; creates the database from db/schema.sql when absent
# (in $WEBCONSOLE_DATA, default out/data). SITE names another built web root. Stops both servers when it ends.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${1:-8080}
SITE=${SITE:-$ROOT/out/site}
[ -f "$SITE/bin/WebConsole.dll" ] || dotnet build WebConsole.csproj -nologo -v q
export WEBCONSOLE_DATA=${WEBCONSOLE_DATA:-$ROOT/out/data}
mkdir -p "$WEBCONSOLE_DATA"
[ -f "$WEBCONSOLE_DATA/webconsole.db" ] || mono "$SITE/bin/Stubs.exe" "${SCHEMA:-db/schema.sql}" "$WEBCONSOLE_DATA/webconsole.db"
RUN=$(mktemp -d /tmp/webconsole.XXXXXX)
cat > "$RUN/nginx.conf" <<CONF
daemon off;
user root;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  proxy_temp_path $RUN/proxy;
  uwsgi_temp_path $RUN/uwsgi;
  scgi_temp_path $RUN/scgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass unix:$RUN/fastcgi.sock;
    }
  }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$SITE" /socket=unix:"$RUN/fastcgi.sock" /printlog=false > "$RUN/mono.log" 2>&1 &
MONO_PID=$!
nginx -c "$RUN/nginx.conf" &
NGINX_PID=$!
trap 'kill $NGINX_PID $MONO_PID 2>/dev/null; wait 2>/dev/null; rm -rf "$RUN"' EXIT INT TERM
echo "Web console at http://127.0.0.1:$PORT/ (logs in $RUN)"
wait
