#!/bin/bash
# Builds everything, starts the stand-ins the tests need on 127.0.0.1, runs all tests under a virtual display, stops the stand-ins.
set -euo pipefail
cd "$(dirname "$0")"

# SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:14330, a fresh database, for the tests of parts 007 and 008
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
sqldir=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 "$sqldir/test.db" 008_TeldeBex/Database/Shared.sql 008_TeldeBex/Database/Server.sql 008_TeldeBex/Database/Local.sql &
sqlpid=$!
trap 'kill $sqlpid 2>/dev/null || true; rm -rf "$sqldir"' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
kill -0 $sqlpid

# Web services stand-in (stubs/WebServices) on 127.0.0.1:18080, for the tests of part 008's service clients
dotnet build stubs/WebServices/WebServices.csproj -nologo -v q
dotnet stubs/WebServices/bin/Debug/net10.0/WebServices.dll 18080 &
webpid=$!
trap 'kill $sqlpid $webpid 2>/dev/null || true; rm -rf "$sqldir"' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/18080) 2>/dev/null && break; sleep 0.2; done
kill -0 $webpid

# Printer stand-in (stubs/Printer: CUPS on a socket of its own, default queue "Kupon"), for TeldeBex's gift-voucher coupon
prndir=$(mktemp -d)
prnpid=$(stubs/Printer/printer.sh "$prndir")
trap 'kill $sqlpid $webpid $prnpid 2>/dev/null || true; sleep 1; rm -rf "$sqldir" "$prndir" || true' EXIT
export CUPS_SERVER=$prndir/cups.sock

export MONO_IOMAP=all
# -noreset: Mono's forms close a first display connection and open the next at once; an X server that resets when
# its last client leaves refuses a connection made during the reset, and the domain that made it has no display.
xvfb-run -a -s -noreset dotnet test EnterpriseApplications.sln
