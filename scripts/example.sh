#!/bin/bash
# Builds and runs the example of P's WinForms controls (examples/PControls) under Mono, on a virtual X display (Xvfb).
# Arguments go to the program (--demo-add-node adds a title node through ReportEditorDialog at start).
# With --screenshot file.png it runs for a few seconds, saves the screen to file.png and stops.
set -e
cd "$(dirname "$0")/.."
shot=""
args=()
while [ $# -gt 0 ]; do
  if [ "$1" = "--screenshot" ]; then shot="$2"; shift 2; else args+=("$1"); shift; fi
done
dotnet build examples/PControls/PControls.csproj
exe=examples/PControls/bin/Debug/PControls.exe
if [ -z "$shot" ]; then
  exec xvfb-run -a -s "-screen 0 1024x768x24" mono "$exe" "${args[@]}"
fi
xvfb-run -a -s "-screen 0 1024x768x24" bash -c '
  mono "$1" "${@:3}" & pid=$!
  sleep 10
  import -window root "$2"
  kill $pid' run "$exe" "$shot" "${args[@]}"
echo "screenshot: $shot"
