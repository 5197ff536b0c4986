# Sourced by test.sh and start.sh from the repository root: installs what is missing, builds
# everything, and starts or stops the stand-ins (stubs/SigningService: the signing service on
# https://localhost:8443 and the Renvifen service on http://localhost:8081).
STANDIN_CERTS="$PWD/stubs/SigningService/certs"

prepare() {
    if ! command -v mono >/dev/null; then
        apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete
    fi
    # The stand-in's certificate for localhost, trusted system-wide; Debian's mono hook copies it
    # into Mono's store, where a new certificate with the same subject as the one it replaces
    # would be dropped, so each one's subject is unique.
    if [ ! -f "$STANDIN_CERTS/localhost.crt" ]; then
        mkdir -p "$STANDIN_CERTS"
        openssl req -x509 -newkey rsa:2048 -nodes -days 825 -subj "/CN=localhost/O=stand-in $(date +%s%N)" \
            -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
            -keyout "$STANDIN_CERTS/localhost.key" -out "$STANDIN_CERTS/localhost.crt" 2>/dev/null
    fi
    local trusted=/usr/local/share/ca-certificates/signing-service-standin.crt
    if ! cmp -s "$STANDIN_CERTS/localhost.crt" "$trusted"; then
        cp "$STANDIN_CERTS/localhost.crt" "$trusted"
        update-ca-certificates
    fi
    dotnet build BackEnd.slnx
}

start_standins() {
    dotnet stubs/SigningService/bin/Debug/net10.0/SigningService.dll "$STANDIN_CERTS" &
    STANDIN_PID=$!
    for _ in $(seq 60); do
        (exec 3<>/dev/tcp/127.0.0.1/8443 && exec 4<>/dev/tcp/127.0.0.1/8081) 2>/dev/null && return 0
        sleep 1
    done
    echo "the stand-ins did not start" >&2
    return 1
}

stop_standins() {
    [ -n "${STANDIN_PID:-}" ] && kill "$STANDIN_PID" 2>/dev/null && wait "$STANDIN_PID" 2>/dev/null
    return 0
}

# Runs a command with the stand-ins up, after installing what is missing and building.
with_standins() {
    prepare
    start_standins
    trap stop_standins EXIT
    "$@"
}
