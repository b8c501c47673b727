#!/usr/bin/env bash
# Starts pelbetia against the stand-ins: builds if needed, starts the server stand-in on
# 127.0.0.1:8787, names a database folder in /PelbeTiaDB/db.txt, points the pingHost and
# geocodeURL settings at this machine and puts stubs/ (regsvr32) on PATH.
#   bash stubs/run.sh            signs in with the stand-in's sample account
#   bash stubs/run.sh --stored   starts without arguments, from the stored profile
# Here: xvfb-run -a bash stubs/run.sh
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
port=8787
out="$top/pelbetia/bin/Debug/net48"
server="$top/stubs/PelbetiaServer/bin/Debug/net48/PelbetiaServer.exe"
dotnet build "$top/pelbetia.sln" -v q -nologo
mono "$server" $port &
trap "kill $! 2>/dev/null" EXIT
db="${PELBETIA_DB:-$HOME/.pelbetia}"
mkdir -p /PelbeTiaDB "$db"
echo "$db" > /PelbeTiaDB/db.txt
sed -i -e 's|key="pingHost" value="[^"]*"|key="pingHost" value="127.0.0.1"|' \
  -e "s|key=\"geocodeURL\" value=\"[^\"]*\"|key=\"geocodeURL\" value=\"http://127.0.0.1:$port/maps/api/geocode/xml\"|" "$out/pelbetia.exe.config"
export PATH="$top/stubs:$PATH" MONO_IOMAP=all
cd "$out"
sleep 1
if [ "$1" = "--stored" ]; then
  mono pelbetia.exe
else
  mono pelbetia.exe 127.0.0.1:$port demo@pelbetia.test demo123
fi
