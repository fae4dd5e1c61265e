#!/usr/bin/env bash
# comando di test: installa quanto manca, avvia MariaDB, ricrea il database, compila, serve i
# siti ed esegue i test
set -euo pipefail
source "$(dirname "$0")/common.sh"
export MONO_IOMAP=all MONO_EVENTLOG_TYPE=local:/tmp/c2p-test/eventlog
# ferma l'istanza avviata, ricrea il database C2P dallo schema e serve i siti come scripts/start.sh
C2P_SERVICE=0 C2P_NEWDB=1 bash "$ROOT/scripts/start.sh"
trap 'bash "$ROOT/scripts/start.sh" stop' EXIT
dotnet test "$ROOT/C2P.sln" --no-build -nologo
