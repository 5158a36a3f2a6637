#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/pstsmsp.Tests.csproj -c Release -nologo -v q -clp:ErrorsOnly
runner=$(find ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 -name xunit.console.exe | head -n 1)
# -noshadow: Mono looks for the native stand-in (libwin32.so) beside the assemblies, not in a shadow copy
xvfb-run -a mono "$runner" tests/bin/Release/net48/pstsmsp.Tests.dll -parallel none -noshadow "$@"
