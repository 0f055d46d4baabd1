#!/usr/bin/env bash
# Builds the solution and either runs all tests (./run.sh test) or starts the program (./run.sh start).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build SeatBelt.slnx -c Debug -nologo -v q
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 & sleep 2; }
fi
case "${1:-test}" in
  test)
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noappdomain ;;
  start)
    app=src/SeatBeltAppearanceInspectionSystem/bin/Debug/net48
    # Working directory: the build folder, so the program's "..\Data" is src/SeatBeltAppearanceInspectionSystem/bin/Debug/Data.
    cd "$app" && exec mono SeatBeltAppearanceInspectionSystem.exe ;;
esac
