#!/bin/sh
# Builds the configuration database from schema.sql and seed.sql with isql-fb (Firebird embedded).
# Usage: DLL_DBManager/sql/creadb.sh <folder or file.FDB>   (a folder gets <folder>/CFG.FDB)
set -e
dir=$(cd "$(dirname "$0")" && pwd)
db=${1:-.}
[ -d "$db" ] && db="$db/CFG.FDB"
case "$db" in /*) ;; *) db="$(pwd)/$db" ;; esac
rm -f "$db"
{ echo "CREATE DATABASE '$db' USER 'SYSDBA' DEFAULT CHARACTER SET UTF8;"; cat "$dir/schema.sql" "$dir/seed.sql"; } | isql-fb -q -bail -user SYSDBA
