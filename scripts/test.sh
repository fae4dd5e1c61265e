#!/usr/bin/env bash
# comando di test: installa quanto manca, avvia MariaDB, ricrea il database di test, compila ed
# esegue i test
set -euo pipefail
source "$(dirname "$0")/common.sh"
ensure_packages mono:mono-complete mysqld:mariadb-server
export MONO_IOMAP=all MONO_EVENTLOG_TYPE=local:/tmp/c2p-test/eventlog
start_db
create_db C2P_test
build_all
dotnet test "$ROOT/C2P.sln" --no-build -nologo
