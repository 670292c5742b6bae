# Source this (". stubs/env.sh") before starting a program or the tests, after stubs/setup.sh.
# It runs them under Windows' ANSI code page (Latin-1 locale: Mono's Encoding.Default is then
# Windows-1252), lets Mono find the native stand-ins for user32.dll, kernel32.dll and winmm.dll
# (libuser32.so, libkernel32.so, libwinmm.so in stubs/build; MONO_CONFIG adds a kernel32.dll map
# past the one in Mono's own config) and puts the Shutdown.exe stand-in on the PATH.
stubs_build=$(cd "$(dirname "${BASH_SOURCE:-stubs/env.sh}")" && pwd)/build
export LANG=en_US.ISO-8859-1 LC_ALL=en_US.ISO-8859-1
export LD_LIBRARY_PATH="$stubs_build${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export MONO_CONFIG="$stubs_build/mono.config"
export PATH="$stubs_build:$PATH"
unset stubs_build
