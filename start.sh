#!/usr/bin/env bash
# Starts the restaurant server replacement in the background and the device with the app, in ./device
# (the app's files in device/files, the server's data in device/server.db3, printers' output in device/printers).
# Options go to the device, e.g. ./start.sh --printer SPP-R200
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p device/files
mono stubs/RestaurantServer/bin/Debug/net48/RestaurantServer.exe --data device/server.db3 > device/server.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
HOME="$PWD/device/files" mono stubs/AndroidHost/bin/Debug/net48/AndroidHost.exe --printers device/printers "$@"
