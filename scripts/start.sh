#!/bin/bash
# Builds and starts the program: PostgreSQL, fastcgi-mono-server4 and nginx, all on 127.0.0.1,
# then prints the URL. PORT (default 8080), FCGI_PORT (default 9000) and LORMEMEX_DB (the database,
# default lormemex, which App_Data/Project.config names; the second project's is LORMEMEX_DB + "b") may be set.
set -e
cd "$(dirname "$0")/.."
ROOT=$(pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
RUN=$ROOT/.run
bash scripts/install.sh
dotnet build LormeMex.sln
DB=${LORMEMEX_DB:-lormemex}
bash scripts/db.sh "$DB"
# Project.config's first database (the default project's) is $DB; the next one (project teldarel2's,
# the second site of the log exchange) is $DB + "b".
bash scripts/db.sh "${DB}b"
# 日志同步参数's 发送URL (12_logsync.sql: this machine's webservice.asmx at the default port 8080) is
# pointed at PORT.
echo "update 日志同步参数 set 发送URL = :'url' where 发送URL like 'http://localhost:%/webservice.asmx'" |
  PGPASSWORD=lormemex psql -h 127.0.0.1 -U lormemex -d "$DB" -X -q -v ON_ERROR_STOP=1 -v url="http://localhost:$PORT/webservice.asmx"
sed -i "s/Database=[^;]*;/Database=${DB}b;/; 0,/Database=[^;]*;/s//Database=$DB;/" web/App_Data/Project.config
mkdir -p "$RUN/nginx-tmp"

# Stop what an earlier start left running.
[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
[ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
sleep 1

# The code's paths use backslashes and mixed case: MONO_IOMAP=all lets Mono find the files.
MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$ROOT/web/" \
  /socket=tcp:127.0.0.1:"$FCGI_PORT" > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"

# nginx hands every request to the FastCGI server, which serves the static files too.
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_body_temp_path $RUN/nginx-tmp;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/web;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      fastcgi_read_timeout 600;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$RUN/nginx.conf"

for i in $(seq 1 60); do
  curl -sf -o /dev/null "http://127.0.0.1:$PORT/Main/index.htm" && break
  sleep 1
done
echo "The program runs at http://127.0.0.1:$PORT/"
