#!/usr/bin/env bash
# Installs what is missing, builds, starts the stand-ins, then serves POST /sign/selfservice on
# http://localhost:9000/ in the foreground (Ctrl+C stops the service and the stand-ins).
set -euo pipefail
cd "$(dirname "$0")"
. stubs/standins.sh
with_standins sh -c 'echo "Serving http://localhost:9000/ (POST /sign/selfservice)"
    exec mono 003_GalveTixSelfService/bin/Debug/net48/GalveTixSelfService.exe'
