#!/usr/bin/env bash
# Builds the suite and runs all tests under Mono against the Firebird server (see README.md).
# Ends with the line "N passed, N failed" and fails when a test fails.
set -e
cd "$(dirname "$0")"
. .ci/services.sh
dotnet build Hotel.slnx
# The tests' own databases go to a folder of this run, removed afterwards.
export HOTEL_DB_DIR=/var/lib/firebird/3.0/data/tests-$$
install -d -o firebird -g firebird "$HOTEL_DB_DIR"
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
set +e
mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none | tee "$log"
rc=${PIPESTATUS[0]}
rm -rf "$HOTEL_DB_DIR"
set -e
summary=$(grep -E "Total: [0-9]+" "$log" | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(( errors + $(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/') ))
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - skipped)) passed, ${failed} failed"
[ "$rc" -eq 0 ] && [ -n "$summary" ] && [ "$failed" -eq 0 ]
