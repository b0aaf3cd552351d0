#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs every test under Mono.
set -u
cd "$(dirname "$0")"
dotnet build ServiceCentre.slnx -c Release -v q -nologo || exit 1
. stubs/services.sh
start_services
export SC_DATA SC_PORT
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
MONO_IOMAP=all timeout 1500 mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/ServiceCentre.Tests/bin/Release/net48/ServiceCentre.Tests.dll -parallel none | tee "$SC_DATA/tests.log"
rc=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+" "$SC_DATA/tests.log" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
exit "$rc"
