#!/usr/bin/env bash
# Builds and starts the hotel program (see README.md).
set -e
cd "$(dirname "$0")"
. .ci/services.sh
dotnet build Hotel.slnx
cd 004_BelnoVio/bin/Debug/net48
exec mono BelnoVio.exe
