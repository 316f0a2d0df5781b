#!/bin/bash
# Builds the three programs and the tests, then runs the tests on a virtual X display (Xvfb) with
# a window manager, the stand-ins of stubs/ started first. HOME is a fresh folder for the run.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
bash stubs/setup_hosts.sh
work=$(mktemp -d)
export SYNC_STATE="$work/sync.json"
python3 stubs/sync_service/server.py "$SYNC_STATE" & sync=$!
python3 stubs/license_server/server.py & license=$!
trap 'kill $sync $license 2>/dev/null; rm -rf "$work"' EXIT
export HOME="$work/home" MONO_IOMAP=all
# Windows always has the Run key that the options window reads; Mono's registry gets it here.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
xvfb-run -a -s "-screen 0 1280x1024x24" bash -c 'openbox & sleep 1; mono tests/bin/runner/xunit.console.exe tests/bin/Tests.dll -noshadow -parallel none "$@"' run "$@"
