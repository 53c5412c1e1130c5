#!/usr/bin/env bash
# Starts the replacement server (stubs/MerlinServer) unless something already answers on the port
# the handheld's MessageConfig.Xml names, then the handheld program WM5Pearl under Mono. Its
# standard input is the barcode scanner: each line typed is one scan. PEARL_SERIAL sets the phone
# serial the device reports (default PEARL0001), PEARL_RADIO=on starts with the phone on.
# Build first with ./test.sh or `dotnet build Merlin.slnx`.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
port=$(sed -n 's#.*<HeartbeatURL>http://127.0.0.1:\([0-9]*\)/.*#\1#p' 008_WM5Pearl/bin/Debug/MessageConfig.Xml)
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  mono stubs/MerlinServer/bin/Debug/MerlinServer.exe "$port" > MerlinServer.log 2>&1 &
  sleep 2
fi
cd 008_WM5Pearl/bin/Debug && exec mono WM5Pearl.exe "$@"
