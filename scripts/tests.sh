#!/usr/bin/env bash
# Compile tout et lance tous les tests (xunit sous Mono), sous Xvfb s'il n'y a pas d'écran,
# en culture française, fuseau Europe/Paris, avec un dossier utilisateur vide ; les serveurs de
# scripts/bases.sh doivent tourner. Finit par « N passed, N failed ».
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build Data2SQL.slnx -nologo -v q || exit 1
runner=$(ls "$HOME"/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x4000x24 >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=:97
  sleep 2
fi
export LANG=fr_FR.UTF-8 MONO_IOMAP=all TZ=Europe/Paris HOME=$(mktemp -d)
mono --debug "$runner" tests/Data2SQL.Tests/bin/Debug/Data2SQL.Tests.dll -noshadow "$@" 2>&1 | grep -v -E "Gtk-WARNING|fallback 'C' locale|^[0-9 ]*$|X locale modifiers|CREATE table" | tee "$HOME/resultat.txt"
rc=${PIPESTATUS[0]}
[ -n "${xvfb:-}" ] && kill "$xvfb"
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$HOME/resultat.txt" | {
  read -r total errors failed skipped || { echo "0 passed, 1 failed"; exit 1; }
  echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
}
exit "$rc"
