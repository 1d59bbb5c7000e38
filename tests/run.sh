#!/usr/bin/env bash
# Builds everything and runs the xunit tests under mono, on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -c Release -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
saida=$(mktemp)
status=0
xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none "$@" | tee "$saida" || status=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$saida" |
  while read -r total erros falhas puladas; do
    echo "Tests: $((total - erros - falhas - puladas)) passed, $((erros + falhas)) failed, $puladas skipped"
  done
rm -f "$saida"
exit $status
