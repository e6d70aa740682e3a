#!/usr/bin/env bash
# ODBC sous Linux pour Data2SQL (en root) :
# - le pilote MariaDB est inscrit aussi sous un nom « MySQL ... » : le programme prend sa branche MySQL
#   quand le nom du pilote commence par « My », comme avec le pilote MySQL de Windows ;
# - la clé de registre des pilotes ODBC que lit ParamDB.drivers() est remplie depuis unixODBC.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
lib=$(odbcinst -q -d -n "MariaDB Unicode" | sed -n 's/^Driver=//p')
printf '[MySQL ODBC 8.0 Unicode Driver]\nDescription=MariaDB Connector/ODBC, nom de type MySQL\nDriver=%s\n' "$lib" > /tmp/odbc-mysql.ini
odbcinst -i -d -r < /tmp/odbc-mysql.ini >/dev/null
mcs -nologo -out:/tmp/OdbcRegistre.exe "$here/OdbcRegistre.cs"
odbcinst -q -d | mono /tmp/OdbcRegistre.exe
