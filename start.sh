#!/usr/bin/env bash
# Start command: PostgreSQL (database and role made from src/IT/App_Data/LanbeBex.sql when missing), the bank
# gateway stand-in, fastcgi-mono-server4 serving /LanbeBex and /BradeTia, and nginx on 127.0.0.1:8080.
set -e
cd "$(dirname "$0")"
mkdir -p .run /var/tmp/LanbeBex/Mail
[ -f src/IT/bin/IT.dll ] || dotnet build LanbeBex.slnx -v q -nologo
pg_ctlcluster 15 main start 2>/dev/null || true
if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'lanbebex'\"" | grep -q 1; then
  su postgres -c "psql -q -c \"DROP ROLE IF EXISTS lanbebex\" -c \"CREATE ROLE lanbebex LOGIN PASSWORD 'lanbebex'\" -c \"CREATE DATABASE lanbebex OWNER lanbebex\""
  PGPASSWORD=lanbebex psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U lanbebex -d lanbebex -f src/IT/App_Data/LanbeBex.sql
fi
nohup mono stubs/BankGateway/bin/Debug/net48/BankGateway.exe http://127.0.0.1:9090/ > .run/gateway.log 2>&1 &
echo $! > .run/gateway.pid
nohup fastcgi-mono-server4 --applications=/LanbeBex:"$PWD/src/IT",/BradeTia:"$PWD/src/BradeTia" --socket=tcp:127.0.0.1:9000 > .run/fastcgi.log 2>&1 &
echo $! > .run/fastcgi.pid
nginx -p "$PWD/" -c nginx.conf
for i in $(seq 1 120); do
  curl -sf -o /dev/null -m 60 http://127.0.0.1:8080/LanbeBex/default2.aspx && break
  sleep 1
done
echo "Login page: http://127.0.0.1:8080/LanbeBex/default2.aspx"
