# Sourced by test.sh and run.sh: starts what the program needs here and stops it again.
# - Xvfb on :99 when no DISPLAY is set (a screen for Windows Forms under Mono);
# - the SQL Server stand-in (stubs/SqlServer) on loopback, answering for localhost\sqlexpress,
#   with its databases in $SC_DATA (made from 002_ServiceCentre/db on first use);
# - the Excel ODBC driver stand-in (stubs/ExcelOdbc), built and registered for unixODBC in its own
#   odbcinst.ini, which ODBCSYSINI names.
SC_ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
SC_DATA=${SC_DATA:-$SC_ROOT/.data}
SC_PORT=${SC_PORT:-14330}
SC_PIDS=""

start_services() {
  if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
    SC_PIDS="$SC_PIDS $!"
    export DISPLAY=:99
  fi
  make -s -C "$SC_ROOT/stubs/ExcelOdbc"
  export ODBCSYSINI=$SC_ROOT/stubs/ExcelOdbc/bin
  mkdir -p "$SC_DATA"
  dotnet "$SC_ROOT/stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll" --port "$SC_PORT" \
    --data "$SC_DATA" --schema "$SC_ROOT/002_ServiceCentre/db" > "$SC_DATA/sqlserver.log" 2>&1 &
  SC_PIDS="$SC_PIDS $!"
  for _ in $(seq 1 100); do
    grep -q "^ready" "$SC_DATA/sqlserver.log" 2>/dev/null && break
    sleep 0.2
  done
  trap stop_services EXIT
}

stop_services() {
  for p in $SC_PIDS; do kill "$p" 2>/dev/null; done
  for p in $SC_PIDS; do wait "$p" 2>/dev/null; done
  SC_PIDS=""
}
