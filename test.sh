#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono on a virtual display.
# Ends with the line "N passed, N failed"; exits non-zero when a test fails or the build breaks.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/WELSAVIO.Tests/WELSAVIO.Tests.csproj -c Release -v q -nologo "$@"
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
rm -f TestResults.xml
set +e
# -noreset: Mono's WinForms opens and closes one display connection before its own; a server that resets then can refuse the next.
xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$runner" tests/WELSAVIO.Tests/bin/Release/net48/WELSAVIO.Tests.dll -noshadow -nologo -xml TestResults.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("TestResults.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
exit $rc
