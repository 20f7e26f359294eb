#!/bin/sh
# Builds the C stand-in for msi.dll into folder $1 as an ELF shared library named "msi", the name
# the DllImport lines use (mono tries that name first in the program's folder). Plain gcc.
set -e
out="${1:?output folder}"
mkdir -p "$out"
gcc -shared -fPIC -O2 -o "$out/msi" "$(dirname "$0")/msi.c"
