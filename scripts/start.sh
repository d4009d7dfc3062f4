#!/bin/bash
# Builds and starts the program.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build LormeMex.sln
bash scripts/db.sh
