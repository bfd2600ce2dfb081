#!/bin/bash
# Starts ParkApp_demo (005) with the ECR stand-in (stubs/Ecr), which connects to it on port 59000 and prints its receipts here.
# The program runs in its build folder, where GMP3Library finds the test certificates ROOT.crt and SUBROOT.crt.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build 005_ParkAppdemo/ParkApp_demo.csproj -nologo -v q
dotnet build stubs/Ecr/Ecr.csproj -nologo -v q
app=$PWD/005_ParkAppdemo/bin/Debug/net48
[ -f "$app/ECR.pfx" ] || stubs/Ecr/make-certs.sh "$app"
mkdir -p /tmp/ParkApp   # the folder of JSONDocName (ParkApp_demo.exe.config)
mono stubs/Ecr/bin/Debug/net48/Ecr.exe 59000 "$app" &
ecr=$!
trap 'kill $ecr' EXIT
cd "$app" && MONO_IOMAP=all mono ParkApp_demo.exe
