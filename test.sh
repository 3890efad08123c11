#!/usr/bin/env bash
# Builds everything and runs all tests under mono and xvfb; ends with "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Quest.MaintenancePlan.Tests.csproj -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
results=tests/bin/results.xml
rm -f "$results"
export MONO_IOMAP=all
set +e
xvfb-run -a mono "$runner" tests/bin/Release/net48/Quest.MaintenancePlan.Tests.dll -noshadow -xml "$results"
rc=$?
set -e
[ -f "$results" ] || { echo "0 passed, 1 failed"; exit 1; }
passed=$(grep -oP '<assembly [^>]*\bpassed="\K\d+' "$results")
failed=$(grep -oP '<assembly [^>]*\bfailed="\K\d+' "$results")
echo "$passed passed, $failed failed"
exit $rc
