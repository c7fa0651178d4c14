#!/usr/bin/env bash
# Builds the launcher and the stand-ins in stubs/, starts the stand-in update and sign-in server on
# 127.0.0.1:$PORT, points the launcher's config at it and starts the launcher under Mono.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8765}
dotnet build src/DravovexUpdater.csproj -nologo -v q
dotnet build stubs/UpdateServer/UpdateServer.csproj -nologo -v q
OUT=src/bin/Debug/net48
sed -i -e "s#key=\"webServiceURL\" value=\"[^\"]*\"#key=\"webServiceURL\" value=\"http://127.0.0.1:$PORT/websrv/\"#" \
       -e "s#key=\"loginServiceURL\" value=\"[^\"]*\"#key=\"loginServiceURL\" value=\"http://127.0.0.1:$PORT/websrv/user/developer-login\"#" \
       "$OUT/DravovexUpdater.exe.config"
mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe "$PORT" &
SERVER=$!
trap 'kill $SERVER' EXIT
export FONTCONFIG_FILE=$PWD/stubs/fonts.conf
export DEVICE_STANDIN=${DEVICE_STANDIN-$PWD/stubs/device-standin.ini}
sleep 1
mono "$OUT/DravovexUpdater.exe" "$@"
