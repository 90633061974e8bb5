#!/usr/bin/env bash
# Builds every part (all into bin/) and runs the xunit tests under mono, with Xvfb for the windows.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build NetShop.sln -nologo -v q -clp:ErrorsOnly
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
# Xvfb on a free display, which it writes to bin/xvfb-display once it takes connections (xvfb-run's wait for its
# ready signal can miss the signal and wait for ever)
rm -f bin/xvfb-display
Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>bin/xvfb-display 2>/dev/null &
xvfb=$!
while [ ! -s bin/xvfb-display ] && kill -0 $xvfb 2>/dev/null; do sleep 0.2; done
export DISPLAY=:$(cat bin/xvfb-display)
set +e
# mono's runtime now and then aborts the whole run (an assertion in mono-error.c); such a run, like one that outlasts
# its bound, leaves no results file and is run once more
for try in 1 2; do
  rm -f bin/test-results.xml
  timeout -k 60 1800 mono "$runner" bin/NetShop.Tests.dll -xml bin/test-results.xml | tee bin/test-output.txt
  [ -f bin/test-results.xml ] && break
done
kill $xvfb
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('bin/test-results.xml').getroot().find('assembly')
failed = int(a.get('failed')) + int(a.get('errors', 0))
print(f"tests: {int(a.get('passed'))} passed, {failed} failed, {int(a.get('skipped'))} skipped")
exit(1 if failed else 0)
PY
