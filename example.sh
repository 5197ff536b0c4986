#!/usr/bin/env bash
# Runs the library's example (002_EnvelopeCreatorProject/example) against the signing-service
# stand-in, started as test.sh starts it; arguments go to the example.
set -euo pipefail
cd "$(dirname "$0")"
. stubs/standins.sh
with_standins mono 002_EnvelopeCreatorProject/example/bin/Debug/net48/EnvelopeCreatorExample.exe "$@"
