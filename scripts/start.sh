#!/usr/bin/env bash
# Builds the program, starts the stand-ins on their configured ports (SQL Server stand-in on
# 1433 with ./wms.db, the PDF printer queue, SMTP on 2525) and runs the program under Mono.
set -eu
. "$(dirname "$0")/services.sh"
cd "$root"
dotnet build -v q src/包装打标系统/包装打标系统.csproj
dotnet build -v q stubs/SqlServer/SqlServer.csproj
start_printer
pgrep -f "aiosmtpd.*127.0.0.1:2525" >/dev/null || start_smtp 2525 "$root/mail"
pgrep -f "SqlServer.dll 1433" >/dev/null || start_sql 1433 "$root/wms.db"
MONO_IOMAP=all mono src/包装打标系统/bin/Debug/net48/包装打标系统.exe
