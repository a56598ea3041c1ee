#!/usr/bin/env bash
# Starts MariaDB when it is not running, creates the RunSnap database (default runsnap) and its
# user, and loads the schema. Run as root: bash database/setup.sh [database]
set -euo pipefail
db=${1:-runsnap}
here=$(cd "$(dirname "$0")" && pwd)
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
for _ in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql -e "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\`;
  CREATE USER IF NOT EXISTS 'runsnap'@'localhost' IDENTIFIED BY 'runsnap';
  CREATE USER IF NOT EXISTS 'runsnap'@'127.0.0.1' IDENTIFIED BY 'runsnap';
  GRANT ALL ON \`$db\`.* TO 'runsnap'@'localhost'; GRANT ALL ON \`$db\`.* TO 'runsnap'@'127.0.0.1';"
mysql "$db" < "$here/runsnap.sql"
