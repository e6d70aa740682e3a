#!/usr/bin/env bash
# Démarre MariaDB et PostgreSQL (paquets Debian) et crée sur chacun une base vide et son utilisateur.
# Usage (root) : scripts/bases.sh [base] [utilisateur] [mot de passe]     (défaut : meteo meteo meteo)
set -euo pipefail
base=${1:-meteo}; user=${2:-meteo}; pw=${3:-meteo}
service mariadb start >/dev/null
service postgresql start >/dev/null
for i in $(seq 30); do mariadb -e 'select 1' >/dev/null 2>&1 && pg_isready -q && break; sleep 1; done
mariadb -e "CREATE DATABASE IF NOT EXISTS $base; CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pw'; CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$pw'; GRANT ALL ON $base.* TO '$user'@'localhost'; GRANT ALL ON $base.* TO '$user'@'127.0.0.1';"
su postgres -c "psql -qtc \"SELECT 1 FROM pg_roles WHERE rolname='$user'\" | grep -q 1 || psql -qc \"CREATE USER $user PASSWORD '$pw'\""
su postgres -c "psql -qtc \"SELECT 1 FROM pg_database WHERE datname='$base'\" | grep -q 1 || psql -qc \"CREATE DATABASE $base OWNER $user\""
echo "MariaDB (port 3306) et PostgreSQL (port 5432) : base $base, utilisateur $user"
