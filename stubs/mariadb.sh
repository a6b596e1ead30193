#!/usr/bin/env bash
# Stand-in for SQL Server (which can't run here): Debian's MariaDB, installed when missing and
# started on 127.0.0.1:3307 with a data folder of its own and lower_case_table_names=1,
# holding the database codedb (user code, password code) that the tests and the example use.
set -e
dir=${CODE_DB_DIR:-/tmp/code-mariadb}
command -v mariadbd >/dev/null || { apt-get -qq update; DEBIAN_FRONTEND=noninteractive apt-get -qq install -y mariadb-server >/dev/null; }
sql="mariadb -uroot --socket=$dir/sock"
if ! $sql -e 'select 1' >/dev/null 2>&1; then
  [ -d "$dir/data/mysql" ] || mariadb-install-db --user=root --datadir="$dir/data" --lower-case-table-names=1 >/dev/null 2>&1
  mariadbd --user=root --datadir="$dir/data" --socket="$dir/sock" --pid-file="$dir/pid" --bind-address=127.0.0.1 \
    --port=3307 --lower-case-table-names=1 >"$dir/log" 2>&1 &
  for i in $(seq 60); do $sql -e 'select 1' >/dev/null 2>&1 && break; sleep 1; done
fi
$sql -e "CREATE DATABASE IF NOT EXISTS codedb; CREATE USER IF NOT EXISTS code@'127.0.0.1' IDENTIFIED BY 'code';
  GRANT ALL ON codedb.* TO code@'127.0.0.1';"
