#!/usr/bin/env bash
# Builds every part (all into bin/) and runs the xunit tests under mono, with Xvfb for the windows.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build NetShop.sln -nologo -v q -clp:ErrorsOnly
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
set +e
# mono's runtime now and then aborts the whole run (an assertion in mono-error.c); such a run, which leaves no
# results file, is run once more
for try in 1 2; do
  rm -f bin/test-results.xml
  xvfb-run -a mono "$runner" bin/NetShop.Tests.dll -xml bin/test-results.xml | tee bin/test-output.txt
  rc=${PIPESTATUS[0]}
  [ -f bin/test-results.xml ] && break
done
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('bin/test-results.xml').getroot().find('assembly')
print(f"tests: {int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {int(a.get('skipped'))} skipped")
PY
exit $rc
