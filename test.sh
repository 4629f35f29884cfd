#!/bin/bash
# Builds the whole solution into bin/ and runs every xunit test assembly under bin/tests/,
# each in its own Mono process under Xvfb, with the runner copied beside the tests so that the
# program folder seen by the code under test is bin/tests/.
set -e
cd "$(dirname "$0")"
dotnet build WelleNex.sln -nologo -v q -nodeReuse:false
cp "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/"* bin/tests/
status=0
for dll in bin/tests/*.Tests.dll; do
  xvfb-run -a mono bin/tests/xunit.console.exe "$dll" -noappdomain -parallel none || status=1
done
exit $status
