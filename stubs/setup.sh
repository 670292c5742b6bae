#!/bin/sh
# Prepares the stand-ins for the Windows host on a Debian machine (run as root; safe to run again).
# Assumes mono-complete, xvfb, libx11-dev, cups, printer-driver-cups-pdf and locales are installed.
# It builds the native stand-ins (user32, kernel32, winmm) into stubs/build/ and puts Shutdown.exe
# there, generates the en_US.ISO-8859-1 locale, starts cupsd and makes the cups-pdf printer "PDF"
# the default.
set -e
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/build"

for lib in user32 kernel32 winmm; do
    gcc -shared -fPIC -O2 -Wall -o "$here/build/lib$lib.so" "$here/$lib.c" -ldl -lpthread \
        $([ $lib = user32 ] && echo -lX11)
done
install -m 755 "$here/shutdown.sh" "$here/build/Shutdown.exe"
# Mono's own config sends every kernel32.dll call to the runtime (for its CopyMemory entries);
# a copy with a later kernel32 map lets the other calls reach libkernel32.so (env.sh: MONO_CONFIG).
sed 's|</configuration>|\t<dllmap dll="i:kernel32.dll" target="libkernel32.so" os="!windows"/>\n&|' \
    /etc/mono/config > "$here/build/mono.config"

if ! locale -a | grep -qx 'en_US.iso88591'; then
    grep -q '^en_US.ISO-8859-1 ' /etc/locale.gen || echo 'en_US.ISO-8859-1 ISO-8859-1' >> /etc/locale.gen
    locale-gen
fi

if ! pgrep -x cupsd >/dev/null; then
    mkdir -p /run/cups
    cupsd
fi
for i in $(seq 1 50); do
    lpstat -r >/dev/null 2>&1 && break
    sleep 0.2
done
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
fi
lpadmin -d PDF
lpoptions -d PDF >/dev/null
echo "stubs ready: $here/build; printer PDF (cups-pdf, output in ~/PDF)"
