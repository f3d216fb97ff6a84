#!/bin/bash
# Builds everything and runs the tests under Mono, with a virtual display for Windows Forms.
set -e
cd "$(dirname "$0")"
dotnet build Cynebex.slnx
timeout 900 xvfb-run -a dotnet test Cynebex.slnx --no-build
