#!/usr/bin/env bash
# Installs what is missing (Debian's Mono runtime packages and xvfb), restores, builds everything
# and runs all tests under Mono, ending with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"

packages="mono-runtime libmono-system-windows-forms4.0-cil libmono-system-web-services4.0-cil
  libmono-system-runtime4.0-cil libmono-system-xml-linq4.0-cil libmono-system-runtime-serialization4.0-cil
  fonts-urw-base35 xvfb xauth gcc libc6-dev"
missing=""
for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null || exit 1
fi

dotnet build Merlin.slnx -nologo -v q || exit 1

runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/nunit.consolerunner/3.16.3/tools/nunit3-console.exe"
cd tests/bin/Debug || exit 1
export MONO_IOMAP=all
xvfb-run -a mono "$runner" Tests.dll TestUtilities.dll --noresult --labels=Off > test-output.txt 2>&1
status=$?
grep -E "^\s*(Test Count|Overall result)|^[0-9]+\) " test-output.txt
summary=$(grep -m1 "Test Count:" test-output.txt)
if [ -z "$summary" ]; then cat test-output.txt; echo "0 passed, 1 failed"; exit 1; fi
passed=$(echo "$summary" | sed -E 's/.*Passed: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
echo "$passed passed, $failed failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ]
