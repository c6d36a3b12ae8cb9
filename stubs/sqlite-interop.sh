#!/bin/sh
# Stand-in for the native SQLite.Interop library of System.Data.SQLite, which is shipped only for
# x86-64 and exports hashed names: builds libsqlite_interop.so from sqlite_interop.c into the bin
# folder and writes System.Data.SQLite.dll.config there, a Mono dllmap sending each entry point to
# that library (*_interop, interop_*) or to the system's libsqlite3 (sqlite3_*).
# Usage: sqlite-interop.sh <System.Data.SQLite.dll> <bin folder>
set -e
dll=$1
bin=$2
gcc -shared -fPIC -O2 -o "$bin/libsqlite_interop.so" "$(dirname "$0")/sqlite_interop.c" -lsqlite3
{
  echo '<configuration>'
  echo '  <dllmap dll="SQLite.Interop.dll">'
  monodis --implmap "$dll" | sed -n 's/.*::\([A-Za-z0-9_]*\)(.*(\(SI[0-9a-f]*\) SQLite\.Interop\.dll)$/\1 \2/p' |
  while read -r name entry; do
    lib=libsqlite3.so.0
    case $name in
      *_interop|interop_*) lib=libsqlite_interop.so ;;
      sqlite3_config_*) name=sqlite3_config ;;
      sqlite3_db_config_*) name=sqlite3_db_config ;;
      sqlite3_bind_uint) name=sqlite3_bind_int ;;
      sqlite3_bind_uint64) name=sqlite3_bind_int64 ;;
      sqlite3_db_filename_bytes) name=sqlite3_db_filename ;;
    esac
    echo "    <dllentry dll=\"$lib\" name=\"$entry\" target=\"$name\"/>"
  done | sort -u
  echo '  </dllmap>'
  echo '</configuration>'
} > "$bin/System.Data.SQLite.dll.config"
