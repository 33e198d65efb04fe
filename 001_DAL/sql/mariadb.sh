#!/usr/bin/env bash
# Installs and starts MariaDB on this machine where needed, then loads the schema; safe to run twice.
set -e
dpkg -s mariadb-server >/dev/null 2>&1 || (apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server)
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
mariadb < "$(dirname "$0")/USUARIO.sql"
