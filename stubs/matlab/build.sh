#!/bin/sh
# Builds the C stand-ins for libmx.dll and the compiled Matlab*.dll functions into folder $1: ELF
# shared libraries under the file names the DllImport lines use (mono loads them from the folder
# of the assembly that declares the DllImport). Plain gcc, no architecture flags (x86 and Arm).
set -e
out="${1:?output folder}"
src="$(dirname "$0")"
mkdir -p "$out"
for c in "$src"/libmx.c "$src"/Matlab*.c; do
  name="$(basename "$c" .c)"
  gcc -shared -fPIC -O2 -o "$out/$name.dll" "$c" -lm
done
