#!/usr/bin/env bash
# Test command: builds everything, gives the tests a fresh database, starts the site (start.sh), runs the
# xunit tests on Mono and stops what it started. Exits non-zero when a test fails.
set -e
cd "$(dirname "$0")"
dotnet build LanbeBex.slnx -nologo -v q
./stop.sh
pg_ctlcluster 15 main start 2>/dev/null || true
su postgres -c "psql -q -c 'DROP DATABASE IF EXISTS lanbebex WITH (FORCE)'"
trap ./stop.sh EXIT
./start.sh
dotnet test tests/Tests.csproj --no-build
