#!/usr/bin/env bash
# Stand-in for the launcher's update server (appSetting UpdatingUrl): static files over HTTP on
# 127.0.0.1, as the Updater asks for them (packages.data, ApplicationInfo.data,
# NewVersionDetail.txt, 32/ and 64/ package zips).
#   serve.sh          serves the versions the launcher has installed (no update)
#   serve.sh newer    serves Sample 1.0.0.1, zipped at start from newer/Sample/
# PORT (default 18076) must match UpdatingUrl in the launcher's config.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
mode="${1:-current}"
port="${PORT:-18076}"
root="$(mktemp -d)"
pid=""
cleanup() { [ -n "$pid" ] && kill "$pid" 2>/dev/null; rm -rf "$root"; }
trap cleanup EXIT
trap 'exit 0' INT TERM
cp "$here/$mode/packages.data" "$here/$mode/ApplicationInfo.data" "$root/"
if [ "$mode" = newer ]; then
    cp "$here/newer/NewVersionDetail.txt" "$root/"
    mkdir -p "$root/32" "$root/64"
    (cd "$here/newer/Sample" && python3 -m zipfile -c "$root/64/Sample.zip" *)
    cp "$root/64/Sample.zip" "$root/32/Sample.zip"
fi
echo "update server ($mode) on http://127.0.0.1:$port/"
python3 -m http.server --bind 127.0.0.1 "$port" --directory "$root" &
pid=$!
wait "$pid"
