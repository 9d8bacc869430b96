#!/usr/bin/env bash
# Serves the WebAdmin/WebMail site (this folder) on http://127.0.0.1:<port>/ (default 8383) with
# fastcgi-mono-server4 behind nginx, the pair that stands in for IIS. The nginx config, sockets,
# logs and pid files go to a temp folder (default ${TMPDIR:-/tmp}/torlanor-web); no system config
# is touched. The pages reach the service over IPC remoting, so start it first
# (bash Service/install.sh).
#   bash web/serve.sh [port] [temp folder]
# Stop: bash web/serve.sh stop [temp folder]
set -e
site=$(realpath "$(dirname "$0")")
if [ "$1" = stop ]; then
    run=${2:-${TMPDIR:-/tmp}/torlanor-web}
    kill "$(cat "$run/nginx.pid")" "$(cat "$run/fastcgi.pid")"
    exit 0
fi
port=${1:-8383}
run=$(realpath -m "${2:-${TMPDIR:-/tmp}/torlanor-web}")
mkdir -p "$run"
[ -n "$NO_BUILD" ] || dotnet build "$site/TorlaNorWeb.csproj" -v q -nologo
# The generated page classes built into TorlaNorWeb.dll answer their virtual paths
# (PrecompiledApp.config, bin/*.compiled). The first-run wizard's own texts are precompiled the same
# way: Mono compiles resource folders with warnings as errors, which the bin's copies of System.Memory
# and System.Threading.Tasks.Extensions (types mscorlib has too) turn into errors.
# (A page whose map was dropped for its markup must not keep a stale copy in bin.)
rm -f "$site"/bin/*.compiled
cp "$site"/precompiled/*.compiled "$site/bin/"
resgen "$site/InstallWizard/App_LocalResources/Default.aspx.resx" "$run/Default.aspx.resources" >/dev/null
al -out:"$site/bin/App_LocalResources.installwizard.dll" -embed:"$run/Default.aspx.resources,Default.aspx.resources"

cat >"$run/nginx.conf" <<EOF
worker_processes 1;
user $(id -un) $(id -gn);
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    client_max_body_size 100m;
    server {
        listen 127.0.0.1:$port;
        root $site;
        index Login.aspx;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
EOF
rm -f "$run/fastcgi.sock"
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fastcgi.sock" \
    /logfile="$run/fastcgi.log" /loglevels=Standard >"$run/fastcgi.out" 2>&1 &
echo $! >"$run/fastcgi.pid"
for i in $(seq 1 60); do [ -S "$run/fastcgi.sock" ] && break; sleep 0.5; done
nginx -c "$run/nginx.conf" -p "$run" -e "$run/nginx-error.log"
echo "Site: http://127.0.0.1:$port/Login.aspx (stop: bash $0 stop $run)"
