#!/bin/bash
# Starts the add-in in the stand-in Outlook and selects each mail file given: ./start.sh mail.html ...
set -e
here=$(cd "$(dirname "$0")" && pwd)
build=$(dotnet build "$here/example/Example.csproj" -v q --nologo 2>&1) || { echo "$build" >&2; exit 1; }
display=()
[ -n "$DISPLAY" ] || display=(xvfb-run -a)
"${display[@]}" mono "$here/example/bin/Debug/net48/Example.exe" "$@"
