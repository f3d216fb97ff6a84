#!/bin/bash
# Starts the add-in in the stand-in Outlook and selects each mail file given: ./start.sh mail.html ...
# Link lookups go to the stand-in Web of Trust server, started here on a free loopback port.
set -e
here=$(cd "$(dirname "$0")" && pwd)
for project in example/Example.csproj stubs/WotApi/WotApi.csproj; do
    build=$(dotnet build "$here/$project" -v q --nologo 2>&1) || { echo "$build" >&2; exit 1; }
done
port=18437
while (echo >/dev/tcp/127.0.0.1/$port) 2>/dev/null; do port=$((port + 1)); done
mono "$here/stubs/WotApi/bin/Debug/net48/WotApi.exe" $port &
server=$!
trap 'kill $server' EXIT
until (echo >/dev/tcp/127.0.0.1/$port) 2>/dev/null; do kill -0 $server; sleep 0.1; done
display=()
[ -n "$DISPLAY" ] || display=(xvfb-run -a)
WOT_API_URL=http://127.0.0.1:$port "${display[@]}" mono "$here/example/bin/Debug/net48/Example.exe" "$@"
