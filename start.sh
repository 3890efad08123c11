#!/usr/bin/env bash
# Builds and starts the designer (inside xvfb-run when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/Quest.MaintenancePlan.csproj -c Release -nologo -v q
exe=src/bin/Release/net48/Quest.MaintenancePlan.exe
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
	exec xvfb-run -a mono "$exe" "$@"
fi
exec mono "$exe" "$@"
