#!/bin/bash
# Builds the whole solution into bin/ and runs every xunit test assembly under bin/tests/.
set -e
cd "$(dirname "$0")"
dotnet build WelleNex.sln -nologo -v q -nodeReuse:false
RUNNER="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$RUNNER" bin/tests/*.Tests.dll -noappdomain -parallel none
