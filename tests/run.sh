#!/usr/bin/env bash
# Builds the tests and runs them under Mono inside Xvfb with a window manager, against the SQL Server stand-in on a fresh
# database that is removed afterwards.
set -eu
cd "$(dirname "$0")/.."
data=$(mktemp -d)
python3 stubs/sqlserver.py "$data/test.db" &
server=$!
trap 'kill $server; rm -rf "$data"' EXIT
dotnet build tests/CalteTix.Tests
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
# A window manager makes the window active, as on a desktop: SendKeys types into the active window.
xvfb-run -a sh -c 'openbox & sleep 1; exec mono "$0" "$1"' \
    "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/CalteTix.Tests/bin/Debug/net48/CalteTix.Tests.dll
