#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/pstsmsp.Tests.csproj -c Release -nologo -v q -clp:ErrorsOnly
runner=$(find ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 -name xunit.console.exe | head -n 1)
# the runner shadow-copies the assemblies, so Mono finds the native stand-in (libwin32.so) through LD_LIBRARY_PATH
LD_LIBRARY_PATH="$PWD/tests/bin/Release/net48" xvfb-run -a mono "$runner" tests/bin/Release/net48/pstsmsp.Tests.dll -parallel none "$@"
