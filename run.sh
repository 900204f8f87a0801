#!/bin/bash
# Builds the program and its stand-ins, then either starts the program or runs the tests under Xvfb.
#   ./run.sh start    the main window (on $DISPLAY, or under Xvfb when there is none)
#   ./run.sh test     the tests
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build tests/UniversalProgram.Tests -v q -nologo

case "${1:-start}" in
    start)
        exe=src/UniversalProgram/bin/Debug/net48/UniversalProgram.exe
        if [ -n "${DISPLAY:-}" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1600x1000x24" mono "$exe"; fi
        ;;
    test)
        xvfb-run -a -s "-screen 0 1600x1000x24" dotnet test tests/UniversalProgram.Tests --no-build -nologo
        ;;
    *)
        echo "usage: $0 start|test" >&2
        exit 2
        ;;
esac
