#!/usr/bin/env bash
# Builds the whole suite and runs every test under Mono; ends with one line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build prironor.sln -nologo -v q || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# Mono's own crash handler may wait on gdb; a crash of the runtime ends the run at once instead.
export MONO_DEBUG=no-gdb-backtrace
run_tests() {
    rm -f bin/test-results.xml
    timeout 1200 mono "$runner" bin/prironor.Tests.dll -noshadow -parallel none -xml bin/test-results.xml
}
run_tests
rc=$?
# A run that Mono itself ended (a native crash) before it wrote its results is made once more.
[ -f bin/test-results.xml ] || { run_tests; rc=$?; }
total=$(grep -o 'total="[0-9]*"' bin/test-results.xml | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' bin/test-results.xml | head -1 | tr -dc 0-9)
skipped=$(grep -o 'skipped="[0-9]*"' bin/test-results.xml | head -1 | tr -dc 0-9)
[ -f bin/test-results.xml ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$(( ${total:-0} - ${failed:-0} - ${skipped:-0} )) passed, ${failed:-0} failed"
exit $rc
