#!/usr/bin/env bash
# Starts the replacement server (stubs/MerlinServer) unless something already answers on the port
# PCMerlin's MessageConfig.Xml names, then the desktop program PCMerlin under Mono. Arguments are
# handed to PCMerlin (RESET clears the user settings, AUTOUPDATESTARTED marks a start by the updater).
# Build first with ./test.sh or `dotnet build Merlin.slnx`.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
port=$(sed -n 's#.*<HeartbeatURL>http://127.0.0.1:\([0-9]*\)/.*#\1#p' 011_PCMerlin/bin/Debug/MessageConfig.Xml)
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  mono stubs/MerlinServer/bin/Debug/MerlinServer.exe "$port" > MerlinServer.log 2>&1 &
  sleep 2
fi
cd 011_PCMerlin/bin/Debug && exec mono PCMerlin.exe "$@"
