#!/usr/bin/env bash
# Starts every stand-in server on 127.0.0.1 and keeps them until interrupted:
# update server :18076 (add "newer" to offer a newer package), Fenvitor platform :18360,
# tools permission service :18361 (always refuses), vendor services :18077.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
for p in FenvitorServer PermissionServer VendorServices; do
    dotnet build -v q -nologo "$here/$p" >/dev/null
done
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
trap 'exit 0' INT TERM
bash "$here/UpdateServer/serve.sh" "${1:-current}" & pids+=($!)
mono "$here/FenvitorServer/bin/Debug/FenvitorServer.exe" 18360 & pids+=($!)
mono "$here/PermissionServer/bin/Debug/PermissionServer.exe" 18361 & pids+=($!)
mono "$here/VendorServices/bin/Debug/VendorServices.exe" 18077 & pids+=($!)
wait
