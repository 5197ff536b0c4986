#!/usr/bin/env bash
# Installs what is missing, builds, starts the stand-ins, runs every test and stops the stand-ins.
set -euo pipefail
cd "$(dirname "$0")"
. stubs/standins.sh
with_standins dotnet test BackEnd.slnx --no-build "$@"
