#!/usr/bin/env bash
# Starts the program with what it needs: PostgreSQL with the schema, the REST API stand-in, a display.
set -euo pipefail
cd "$(dirname "$0")"
bash setup-db.sh
dotnet build -v q src/EldaVio.csproj
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/EldaVio.exe; fi
exec mono src/bin/Debug/net48/EldaVio.exe
