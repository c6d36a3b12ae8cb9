#!/bin/bash
# ./run.sh       builds the shop and serves it on http://127.0.0.1:8080/ until stopped (database: src/App_Data/Shop.db)
# ./run.sh test  builds the shop and the tests, serves a copy on http://127.0.0.1:8090/ against a database
#                of its own, runs the tests, stops it and exits with the tests' status
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q

# serve <web root> <port>: fastcgi-mono-server4 on port+1 behind nginx on port, in the background
serve() {
    local site=$1 port=$2 conf=$1/App_Data/nginx
    [ -f "$site/App_Data/Shop.db" ] || sqlite3 "$site/App_Data/Shop.db" < "$site/App_Data/Schema.sql"
    mkdir -p "$conf"
    cat > "$conf/nginx.conf" <<CONF
daemon off;
pid $conf/nginx.pid;
error_log $conf/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $conf/body;
    fastcgi_temp_path $conf/fastcgi;
    proxy_temp_path $conf/proxy;
    uwsgi_temp_path $conf/uwsgi;
    scgi_temp_path $conf/scgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            fastcgi_pass 127.0.0.1:$((port + 1));
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
    MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) > "$conf/mono.log" 2>&1 &
    pids="$pids $!"
    nginx -c "$conf/nginx.conf" &
    pids="$pids $!"
    trap 'kill $pids 2>/dev/null' EXIT
}

if [ "$1" != test ]; then
    serve "$PWD/src" 8080
    echo "Serving http://127.0.0.1:8080/ (Ctrl-C stops)"
    wait
    exit
fi

dotnet build tests -nologo -v q
tmp=$(mktemp -d)
site=$tmp/site
cp -r src "$site"
rm -rf "$site/App_Data/Shop.db" "$site/App_Data/nginx"
serve "$site" 8090
trap 'kill $pids 2>/dev/null; rm -rf "$tmp"' EXIT
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8090/ && break; sleep 1; done
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472)
SHOP_URL=http://127.0.0.1:8090 SHOP_DB="$site/App_Data/Shop.db" mono "$runner/xunit.console.exe" tests/bin/Tests.dll
