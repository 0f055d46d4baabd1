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
    plc_port=${PLC_PORT:-1502}
    # The PLC stand-in listens on loopback; the program is pointed at it through Storage/AppConfig.json,
    # and the local-file camera at the sample images (one folder per camera) through Data/AppSetting.json.
    python3 - "$app" "$plc_port" "$PWD/stubs/images" <<'PY'
import json, os, sys
app, port, images = sys.argv[1], int(sys.argv[2]), sys.argv[3]
def merge(path, values, only_missing=False):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    data = json.load(open(path, encoding="utf-8-sig")) if os.path.exists(path) else {}
    data.update({k: v for k, v in values.items() if not (only_missing and k in data)})
    json.dump(data, open(path, "w"), indent=2)
merge(os.path.join(app, "Storage", "AppConfig.json"), {"PLCIP": "127.0.0.1", "PLCPort": port})
merge(os.path.join(app, "..", "Data", "AppSetting.json"), {"LocalCameraDir": images}, only_missing=True)
PY
    mono stubs/Plc/bin/Debug/net48/Plc.exe 127.0.0.1 "$plc_port" &
    plc=$!
    trap 'kill $plc 2>/dev/null' EXIT
    # Working directory: the build folder, so the program's "..\Data" is src/SeatBeltAppearanceInspectionSystem/bin/Debug/Data.
    (cd "$app" && mono SeatBeltAppearanceInspectionSystem.exe) ;;
esac
