#!/usr/bin/env bash
# Builds the program, runs it as the README starts it, and checks the copy and the printed range.
cd "$(dirname "$0")" && dotnet build src -v q -nologo || { echo "0 passed, 1 failed"; exit 1; }
rm -f Files/C-new.xlsm
out=$(cd src/bin/Debug/net48 && MONO_IOMAP=all MONO_TRACE_LISTENER=Console.Out mono EPPlusTest2.exe)
if [ -f Files/C-new.xlsm ] && [ "$out" = $'Apple\n42\nPear' ]; then
  echo "1 passed, 0 failed"
else
  printf 'copy written: %s\nprinted:\n%s\n' "$([ -f Files/C-new.xlsm ] && echo yes || echo no)" "$out"
  echo "0 passed, 1 failed"; exit 1
fi
