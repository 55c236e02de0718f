#!/usr/bin/env bash
# Installs what is missing (Debian's packages), builds the SmartTool stand-in and the solution,
# and runs all the tests under Mono with the xunit console runner, in a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
for pkg in mono-complete xvfb xauth gcc; do
  dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

gcc -shared -fPIC -O2 -Wall -o stubs/SmartTool/libSmartTool.so stubs/SmartTool/SmartTool.c
dotnet build SportsDriveRecorder.slnx -c Release -nologo -v q

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
# The tests' log, driving reports and user settings go to a folder of their own.
export XDG_DATA_HOME=$(mktemp -d)
export MONO_IOMAP=all
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/SportsDriveRecorder.Tests/bin/Release/net48/SportsDriveRecorder.Tests.dll -noappdomain
