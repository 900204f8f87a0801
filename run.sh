#!/bin/bash
# Builds the program and its stand-ins, then, beside the adapter stand-in (stubs/bench.sh, as root),
# either starts the program or runs the tests under Xvfb.
#   ./run.sh start    the main window (on $DISPLAY, or under Xvfb when there is none)
#   ./run.sh test     the tests
set -euo pipefail
cd "$(dirname "$0")"

dotnet build tests/UniversalProgram.Tests -v q -nologo
dotnet build stubs/Adapter -v q -nologo

case "${1:-start}" in
    start)
        exe=src/UniversalProgram/bin/Debug/net48/UniversalProgram.exe
        if [ -n "${DISPLAY:-}" ]; then stubs/bench.sh mono "$exe"; else stubs/bench.sh xvfb-run -a -s "-screen 0 1600x1000x24" mono "$exe"; fi
        ;;
    test)
        stubs/bench.sh xvfb-run -a -s "-screen 0 1600x1000x24" dotnet test tests/UniversalProgram.Tests --no-build -nologo
        ;;
    *)
        echo "usage: $0 start|test" >&2
        exit 2
        ;;
esac
