#!/usr/bin/env bash
# Builds the site, starts it with a fresh database on a test port, runs the tests, stops it.
set -uo pipefail
cd "$(dirname "$0")"
export PORT=${TEST_PORT:-8090}
export SITE_URL="http://127.0.0.1:$PORT"
./run.sh || exit 1
dotnet test tests/Sistema_web.Tests.csproj -nologo
status=$?
./run.sh stop
exit $status
