#!/usr/bin/env bash
# Builds the solution, starts a private MariaDB on 127.0.0.1, runs the xunit tests under Mono inside
# xvfb-run and prints "N passed, N failed" as its last line. Extra arguments go to xunit.console
# (e.g. -class Enterprise.Tests.P010.RtfTests).
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
[ -n "${NO_BUILD:-}" ] || dotnet build Enterprise.sln -v q -nologo -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }

work=$(mktemp -d /tmp/enterprise-test.XXXXXX)
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1",0)); print(s.getsockname()[1])')
export TEST_DB_PORT=$port TEST_DB_PASSWORD=test$$
mariadb-install-db --no-defaults --auth-root-authentication-method=normal --datadir="$work/data" >"$work/install.log" 2>&1
mariadbd --no-defaults --datadir="$work/data" --socket="$work/sock" --port="$port" --bind-address=127.0.0.1 \
  --user=root --lower-case-table-names=1 >"$work/mariadb.log" 2>&1 &
dbpid=$!
trap 'kill $dbpid 2>/dev/null; wait $dbpid 2>/dev/null; rm -rf "$work"' EXIT
for i in $(seq 60); do mariadb --no-defaults -S "$work/sock" -uroot -e 'select 1' >/dev/null 2>&1 && break; sleep 1; done
mariadb --no-defaults -S "$work/sock" -uroot -e \
  "ALTER USER 'root'@'localhost' IDENTIFIED BY '$TEST_DB_PASSWORD'; CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY '$TEST_DB_PASSWORD'; GRANT ALL ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;"

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/Enterprise.Tests.dll \
  -noshadow -parallel none -xml "$work/results.xml" "$@" 2>&1 | tee "$work/out.txt"
total=$(grep -oE 'Total: [0-9]+' "$work/out.txt" | awk '{s+=$2} END {print s+0}')
failed=$(grep -oE 'Failed: [0-9]+' "$work/out.txt" | awk '{s+=$2} END {print s+0}')
errors=$(grep -oE 'Errors: [0-9]+' "$work/out.txt" | awk '{s+=$2} END {print s+0}')
skipped=$(grep -oE 'Skipped: [0-9]+' "$work/out.txt" | awk '{s+=$2} END {print s+0}')
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
