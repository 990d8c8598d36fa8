#!/usr/bin/env bash
# Starts the site on http://127.0.0.1:$PORT/ (default 8080) with a fresh database:
# nginx passes every request to fastcgi-mono-server4. `./run.sh stop` stops both.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1000))}
GATEWAY_PORT=${GATEWAY_PORT:-$((PORT + 2000))}
RUN=$ROOT/.run

stop() {
  for p in nginx fastcgi pasarela; do
    [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true
    rm -f "$RUN/$p.pid"
  done
}
if [ "${1:-}" = stop ]; then stop; exit 0; fi
stop

dotnet build src/Sistema_web.csproj -nologo -v q
dotnet build stubs/Pasarela/Pasarela.csproj -nologo -v q
rm -f src/App_Data/*.db
sqlite3 src/App_Data/MyClub.db < src/App_Data/MyClub.sql
sqlite3 src/App_Data/WatchDog.db < src/App_Data/WatchDog.sql
mkdir -p "$RUN/tmp" src/Temp

# URLs in the code differ in case from the files; these send each spelling to its page.
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/tmp; fastcgi_temp_path $RUN/tmp; proxy_temp_path $RUN/tmp;
  uwsgi_temp_path $RUN/tmp; scgi_temp_path $RUN/tmp;
  client_max_body_size 20m;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/src;
    rewrite "(?i)^/cuenta/iniciar-sesion\.aspx\$" /Cuenta/Iniciar-Sesion.aspx last;
    rewrite "(?i)^/cuenta/iniciar-sesion-alumnos\.aspx\$" /Cuenta/Iniciar-Sesion-Alumnos.aspx last;
    rewrite "(?i)^/alumnosysocios/(.*)\$" /AlumnosySocios/\$1 last;
    # The card-payment gateway stand-in; its approval call (/aprobar) is not passed on.
    location = /pasarela/pago { proxy_pass http://127.0.0.1:$GATEWAY_PORT/pago; }
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
  > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nohup mono stubs/Pasarela/bin/Pasarela.exe "http://127.0.0.1:$GATEWAY_PORT/" > "$RUN/pasarela.log" 2>&1 &
echo $! > "$RUN/pasarela.pid"
nginx -c "$RUN/nginx.conf" -p "$RUN"
for _ in $(seq 1 120); do
  case $(curl -s -o /dev/null -w "%{http_code}" "http://127.0.0.1:$PORT/Content/site.css") in 200) break;; esac
  sleep 1
done
echo "Site running on http://127.0.0.1:$PORT/"
