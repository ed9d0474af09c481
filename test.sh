#!/usr/bin/env bash
# Builds, then runs bin/Program.exe under Mono as a user would, one check a job.
cd "$(dirname "$0")" || exit 1
[ "$1" = xvfb ] || exec xvfb-run -a bash test.sh xvfb
dotnet build -o bin -v q >/dev/null || exit 1
bin=$PWD/bin; t=$(mktemp -d); export OPENED=$t/opened; pass=0; fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: [$2] != [$3]"; fi; }

# Job 1: the manual beside the program opens, with no display and so no dialog.
cp stubs/open bin/TDP39manual.pdf
out=$(cd "$t" && echo | DISPLAY= mono "$bin/Program.exe" 2>/dev/null)
rm bin/TDP39manual.pdf
check "manual path printed" "$out" "$bin/TDP39manual.pdf"
check "manual opened" "$(cat "$OPENED" 2>/dev/null)" "$bin/TDP39manual.pdf"

# Job 2: no manual, so the dialog asks; Yes opens the web manual, No opens nothing.
url=http://www.manuals.example/data/manual/TDP39-18-20160202.pdf
mkdir -p "$t/${url%/*}" && cp stubs/open "$t/$url"
for answer in Yes No; do
  rm -f "$OPENED"
  (cd "$t" && echo | exec mono "$bin/Program.exe" >"$t/out" 2>/dev/null) & pid=$!
  for i in $(seq 60); do
    kill -0 $pid 2>/dev/null || break
    xdotool search --onlyvisible --name "^$answer\$" mousemove --window %1 5 5 click 1 2>/dev/null
    sleep 1
  done
  kill $pid 2>/dev/null; wait $pid
  [ $answer = Yes ] && want=$t/$url || want=
  check "$answer answered" "$(cat "$OPENED" 2>/dev/null) $(cat "$t/out")" "$want $bin/TDP39manual.pdf"
done
rm -rf "$t"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
