#!/bin/bash
# Installs what is missing, builds every assembly, starts the program (database, FastCGI server,
# nginx) and runs the tests, which drive the running site over HTTP as well as the classes.
set -e
cd "$(dirname "$0")/.."
bash scripts/start.sh
dotnet test tests/LormeMex.Tests --no-build
