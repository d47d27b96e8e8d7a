#!/usr/bin/env bash
# Starts the program with what it needs: PostgreSQL with the schema, the REST API stand-in, a display.
set -euo pipefail
cd "$(dirname "$0")"
bash setup-db.sh
dotnet build -v q src/EldaVio.csproj
dotnet build -v q stubs/RestApi/RestApi.csproj
mono stubs/RestApi/bin/Debug/net48/RestApi.exe 8089 &
trap 'kill $!' EXIT
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/EldaVio.exe; else mono src/bin/Debug/net48/EldaVio.exe; fi
