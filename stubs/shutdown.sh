#!/bin/sh
# Stand-in for Windows' Shutdown.exe (WindowsTools.ShutDownWindows starts "Shutdown.exe -s -f -t 00").
# setup.sh copies it to stubs/build/Shutdown.exe, which env.sh puts on the PATH. It records the
# request in shutdown.log beside itself instead of switching the machine off. It is a script, not
# a C# program: Mono 6.8 starts a managed .exe found on the PATH by its bare name and fails.
line="$(date '+%Y-%m-%d %H:%M:%S') Shutdown.exe $*"
echo "$line" >> "$(dirname "$0")/shutdown.log"
echo "$line (recorded, machine left running)"
