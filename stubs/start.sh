#!/bin/sh
# The start: lays out the program's folders, builds the program if needed, then runs it under Mono
# with the stand-ins first on PATH.
set -e
stubs="$(cd "$(dirname "$0")" && pwd)"
exe="$stubs/../src/bin/Debug/net48/DORLAREL-Image-Converter.exe"
sh "$stubs/install.sh"
[ -f "$exe" ] || dotnet build "$stubs/../src"
PATH="$stubs:$PATH" MONO_IOMAP=all MONO_HELP_VIEWER="$stubs/chm-viewer" exec mono "$exe"
