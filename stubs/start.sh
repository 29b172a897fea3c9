#!/usr/bin/env bash
# Starts ToonFXGUI under Mono with stand-ins for what its installer provides on Windows: an
# install folder (stubs/bin/install) holding the blank help file placeholder docs/toonhelp.chm and
# the video processor stand-in ToonPhoto/fragments/compile_window.exe, and a Mono registry
# (stubs/bin/registry) whose key points at that folder. Builds first when nothing is built.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
program="$root/ToonFXGUI/bin/Debug/net48/ToonFXGUI.exe"
processor="$root/stubs/compile_window/bin/Debug/net48/compile_window.exe"
if [ ! -f "$program" ] || [ ! -f "$processor" ]; then
  dotnet build "$root/ToonFXGUI/ToonFXGUI.csproj"
  dotnet build "$root/stubs/compile_window/compile_window.csproj"
fi

install="$root/stubs/bin/install"
mkdir -p "$install/docs" "$install/ToonPhoto/fragments"
cp "$root/stubs/docs/toonhelp.chm" "$install/docs/"
cp "$processor" "$install/ToonPhoto/fragments/"

registry="$root/stubs/bin/registry"
key="$registry/LocalMachine/software/toonfx"
mkdir -p "$key"
printf '<values><value name="" type="string">%s</value></values>\n' "$install" > "$key/values.xml"

export MONO_REGISTRY_PATH="$registry" MONO_IOMAP=all
exec mono "$program" "$@"
