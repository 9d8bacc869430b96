#!/usr/bin/env bash
# Sets up the service's install folder (default: install/ at the repository root) from the build
# output of mnowsvr.csproj and starts mnowsvr.exe under mono-service, with the storage engine
# stand-in in SE/ and the refusing licence server stand-in on 127.0.0.1:8586.
# Stop: kill $(cat install/mnowsvr.lock); kill $(cat install/license_server.pid)
set -e
cd "$(dirname "$0")/.."
dir=$(realpath -m "${1:-install}")
dotnet build Service/mnowsvr.csproj -v q -nologo
mkdir -p "$dir"/{users,Logs,temp,smtpqueue,SE,Certs}
cp -r Service/bin/Debug/. "$dir"/
cp stubs/StorageEngine/webserverii.py stubs/StorageEngine/mn5rebuildall.py "$dir"/SE/
python3 stubs/LicenseServer/license_server.py 8586 >"$dir"/Logs/license_server.log 2>&1 &
echo $! >"$dir"/license_server.pid
cd "$dir" && mono-service -d:"$dir" -l:"$dir"/mnowsvr.lock mnowsvr.exe
