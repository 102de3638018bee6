#!/bin/bash
# Builds VoiceSearch, its tests and the stand-ins in stubs/, then runs the tests headless.
set -e
cd "$(dirname "$0")"
make -C stubs/native
dotnet build tests/VoiceSearch.Tests.csproj -nologo -v q
. stubs/env.sh
start_recognizer
trap '[ -z "$RECOGNIZER_PID" ] || kill "$RECOGNIZER_PID"' EXIT
cd tests/bin/Debug/net48
MONO_PATH=. timeout 1200 xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" VoiceSearch.Tests.dll --inprocess --domain=None --noresult
