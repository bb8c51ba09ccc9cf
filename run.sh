#!/usr/bin/env bash
# Installs what is missing (Debian's mono-complete, libssl-dev and a C compiler), builds the
# stand-in encryption library of stubs/, then runs the tests or the example:
#   bash run.sh test
#   bash run.sh example FOLDER RETAILER CARD AMOUNT
set -euo pipefail
cd "$(dirname "$0")"
need=()
dpkg -s mono-complete >/dev/null 2>&1 || need+=(mono-complete)
dpkg -s libssl-dev >/dev/null 2>&1 || need+=(libssl-dev)
command -v cc >/dev/null || need+=(gcc)
if [ ${#need[@]} -gt 0 ]; then
  sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
  $sudo apt-get update -q
  $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
fi
cc -shared -fPIC -o stubs/TranFinalDll/libTranFinalDll64.so stubs/TranFinalDll/TranFinalDll.c -lcrypto
export MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs/TranFinalDll${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
case "${1:-test}" in
  test) dotnet test tests/EmvTran.Tests ;;
  example)
    shift
    out=$(dotnet build -nologo -v q examples/EmvTranExample) || { echo "$out"; exit 1; }
    mono examples/EmvTranExample/bin/Debug/net48/EmvTranExample.exe "$@" ;;
  *) echo "usage: bash run.sh test | bash run.sh example FOLDER RETAILER CARD AMOUNT"; exit 2 ;;
esac
