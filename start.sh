#!/usr/bin/env bash
# Starts the backend stand-in, the device stand-ins and the kiosk (Release) at http://127.0.0.1:5000.
# "./start.sh serial" also makes a pseudo-terminal pair with socat: type /tmp/kiosko-printer as the
# USB/serial printer's name in the setup wizard, and the printer stand-in reads the other end.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Kiosko.slnx -c Release
trap 'kill 0' EXIT
devices=(--receipts "$PWD/receipts.txt")
if [ "${1:-}" = serial ]; then
    command -v socat >/dev/null || { apt-get update && apt-get install -y socat; }
    socat pty,raw,echo=0,link=/tmp/kiosko-printer pty,raw,echo=0,link=/tmp/kiosko-printer-out &
    sleep 1
    devices+=(--serial /tmp/kiosko-printer-out)
fi
dotnet stubs/Backend/bin/Release/net10.0/BackendStandIn.dll &
dotnet stubs/Devices/bin/Release/net10.0/DevicesStandIn.dll "${devices[@]}" &
cd 002_Kiosko/src
# The kiosk runs with Spanish settings, as on the restaurant's tablets (€ on the receipts).
LANG=es_ES.UTF-8 \
KIOSKO_API_URL="${KIOSKO_API_URL:-http://127.0.0.1:5080/api/}" \
KIOSKO_APPS_URL="${KIOSKO_APPS_URL:-http://127.0.0.1:5080/api/}" \
dotnet run -c Release --no-build --urls http://127.0.0.1:5000
