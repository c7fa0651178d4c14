#!/usr/bin/env bash
# Builds the launcher and the stand-ins in stubs/, starts the stand-in update and sign-in server on
# 127.0.0.1:$PORT, points the launcher's config at it and starts the launcher under Mono.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8765}
# The builds', the server's and the launcher's temp files go into this run's own folder, removed at
# its end; no build server stays behind.
export TMPDIR=$(mktemp -d)
trap 'rm -rf "$TMPDIR"' EXIT
dotnet build src/DravovexUpdater.csproj -nologo -v q --disable-build-servers
dotnet build stubs/UpdateServer/UpdateServer.csproj -nologo -v q --disable-build-servers
OUT=src/bin/Debug/net48
sed -i -e "s#key=\"webServiceURL\" value=\"[^\"]*\"#key=\"webServiceURL\" value=\"http://127.0.0.1:$PORT/websrv/\"#" \
       -e "s#key=\"loginServiceURL\" value=\"[^\"]*\"#key=\"loginServiceURL\" value=\"http://127.0.0.1:$PORT/websrv/user/developer-login\"#" \
       "$OUT/DravovexUpdater.exe.config"
mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe "$PORT" &
SERVER=$!
trap 'rm -rf "$TMPDIR"; kill $SERVER' EXIT
export FONTCONFIG_FILE=$PWD/stubs/fonts.conf
export DEVICE_STANDIN=${DEVICE_STANDIN-$PWD/stubs/device-standin.ini}
sleep 1
mono "$OUT/DravovexUpdater.exe" "$@"
