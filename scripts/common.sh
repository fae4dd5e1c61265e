#!/usr/bin/env bash
# funzioni comuni a test.sh e start.sh: pacchetti, MariaDB, database dallo schema
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="$ROOT/run"
DB_USER=c2p
DB_PWD=c2p

# installa con apt-get i pacchetti mancanti (comando:pacchetto)
ensure_packages() {
    local missing=()
    for pair in "$@"; do
        command -v "${pair%%:*}" >/dev/null 2>&1 || missing+=("${pair#*:}")
    done
    if [ ${#missing[@]} -gt 0 ]; then
        echo "installing: ${missing[*]}"
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
    fi
}

# avvia MariaDB su 127.0.0.1 se non risponde, e crea l'utente dell'applicazione
start_db() {
    if ! mysqladmin ping --silent >/dev/null 2>&1; then
        mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
        [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
        (mysqld_safe --bind-address=127.0.0.1 --local-infile=1 >/dev/null 2>&1 &)
        for _ in $(seq 1 60); do
            mysqladmin ping --silent >/dev/null 2>&1 && break
            sleep 1
        done
    fi
    mysql -uroot -e "CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PWD';
        CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PWD';
        GRANT ALL ON *.* TO '$DB_USER'@'localhost'; GRANT ALL ON *.* TO '$DB_USER'@'127.0.0.1';
        SET GLOBAL local_infile = 1;"
}

# ricrea il database $1 dalle tabelle del stand-in SteamWare e dai file SQL del data layer
create_db() {
    mysql -uroot -e "DROP DATABASE IF EXISTS \`$1\`; CREATE DATABASE \`$1\` CHARACTER SET utf8mb4;"
    for f in "$ROOT"/stubs/SteamWare/steamware.sql "$ROOT"/C2P_Data/sql/*.sql; do
        [ -f "$f" ] && mysql -uroot "$1" < "$f"
    done
}

build_all() {
    dotnet build "$ROOT/C2P.sln" -nologo -v q -clp:ErrorsOnly
}
