#!/usr/bin/env bash
# Lance Data2SQL (compilé par « dotnet build Data2SQL.slnx ») sur l'écran courant, ou sous Xvfb s'il n'y en a pas.
set -euo pipefail
cd "$(dirname "$0")/../002_Data2SQL/bin/Debug"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :98 -screen 0 1024x768x24 >/dev/null 2>&1 &
  export DISPLAY=:98
  sleep 2
fi
export LANG=fr_FR.UTF-8 MONO_IOMAP=all
exec mono Data2SQL.exe "$@"
