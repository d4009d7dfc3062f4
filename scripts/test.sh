#!/bin/bash
# Installs what is missing, builds every assembly and runs the tests.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build LormeMex.sln
bash scripts/db.sh
dotnet test tests/LormeMex.Tests --no-build
