#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb against stand-ins started for this
# run: the SQL Server stand-in on a free port with a new database, SMTP on a free port, and the
# PDF printer queue. The stand-ins started here are stopped at the end.
set -eu
. "$(dirname "$0")/services.sh"
cd "$root"
dotnet build -v q tests/tests.csproj
dotnet build -v q stubs/SqlServer/SqlServer.csproj
work=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$work"' EXIT
start_printer
sql_port=$(free_port)
smtp_port=$(free_port)
start_sql "$sql_port" "$work/wms.db"
start_smtp "$smtp_port" "$work/mail"
config=tests/bin/Debug/net48/tests.dll.config
sed -i -e "s|key=\"WMS_HOST\" value=\"[^\"]*\"|key=\"WMS_HOST\" value=\"127.0.0.1,$sql_port\"|" \
    -e "s|port=\"[0-9]*\"|port=\"$smtp_port\"|" "$config"
export MONO_IOMAP=all MAIL_DIR="$work/mail" PDF_DIR="${PDF_DIR:-$HOME/PDF}"
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test tests/tests.csproj --no-build "$@"
