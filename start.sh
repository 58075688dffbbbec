#!/usr/bin/env bash
# Builds and starts the attendance window, with the SQL Server stand-in on attendance.db when nothing
# listens on its port yet; under xvfb-run, with a window manager, where there is no display.
set -eu
cd "$(dirname "$0")"
dotnet build src
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    python3 stubs/sqlserver.py attendance.db &
    sleep 1
fi
if [ -n "${DISPLAY:-}" ]; then
    exec mono src/bin/Debug/net48/CalteTix.exe
fi
exec xvfb-run -a sh -c 'openbox & exec mono src/bin/Debug/net48/CalteTix.exe'
