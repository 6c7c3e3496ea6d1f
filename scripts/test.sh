#!/usr/bin/env bash
# Compila e corre os testes sob Mono e Xvfb, numa base de dados de testes feita de novo a partir de
# db/schema.sql. Termina com a linha "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
# Cada cópia do projecto tem a sua base de testes, para que duas corridas não se misturem.
db=facturacao_test_$(pwd | md5sum | cut -c1-8)
log=$(mktemp)
RECREATE=1 bash scripts/setup.sh "$db"
export FACTURACAO_DB="Host=127.0.0.1;Port=5432;Database=$db;Username=facturacao;Password=facturacao"
export MONO_IOMAP=all
dotnet build tests/Facturacao.Tests/Facturacao.Tests.csproj -v q -nologo | grep -E "error|Warn|Elapsed" || true
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a mono "$runner" tests/Facturacao.Tests/bin/Debug/net48/Facturacao.Tests.dll -noshadow "$@" | tee "$log"
rc=${PIPESTATUS[0]}
set -e
line=$(grep -E "^=== TEST EXECUTION SUMMARY|Total: [0-9]+" "$log" | grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" | tail -1)
total=$(echo "$line" | sed -E 's/Total: ([0-9]+).*/\1/'); errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
