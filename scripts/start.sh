#!/usr/bin/env bash
# Compila e arranca o programa (sob xvfb-run quando não há ecrã), com a base de dados pronta.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build src/Facturacao.csproj -c Release -v q -nologo
export MONO_IOMAP=all
exe=src/bin/Release/net48/QuabeLor.SIGE3.Facturacao.exe
if [ -n "$DISPLAY" ]; then exec mono "$exe"; else exec xvfb-run -a mono "$exe"; fi
