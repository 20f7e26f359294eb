#!/bin/sh
# Builds the C stand-ins for the Windows shell into folder $1 as ELF shared libraries named
# "shell32.dll" and "user32.dll", the names the DllImport lines use. Plain gcc; libgdiplus is
# opened at run time (mono has loaded it by then), so nothing is linked.
set -e
out="${1:?output folder}"
dir="$(dirname "$0")"
mkdir -p "$out"
gcc -shared -fPIC -O2 -o "$out/shell32.dll" "$dir/shell32.c" -ldl
gcc -shared -fPIC -O2 -o "$out/user32.dll" "$dir/user32.c" -ldl
