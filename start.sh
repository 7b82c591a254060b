#!/usr/bin/env bash
# Starts ZalriTec under Mono together with the stand-ins it talks to: the robot controller on 127.0.0.1:9023 (the
# connection stored in Connections.xml) and, where python3-pyftpdlib is installed, the update server; the file manager
# stand-in (stubs/Explorer) is put on the PATH.
# Usage: bash start.sh [file.as]   (runs inside xvfb-run when there is no display)
set -u
args=()
for a in "$@"; do args+=("$(realpath "$a")"); done
cd "$(dirname "$0")"
dotnet build ZalriTec.sln -nologo -v:q >/dev/null || exit 1
mono stubs/RobotController/bin/Debug/net48/RobotController.exe 9023 &
pids=$!
if /usr/bin/python3 -c "import pyftpdlib" 2>/dev/null; then
  bash stubs/UpdateServer/serve.sh >/dev/null 2>&1 &
  pids="$pids $!"
fi
trap 'kill $pids 2>/dev/null' EXIT
# File > Open backup folder starts "Explorer": the stand-in's launcher is found on the PATH.
export PATH="$PWD/stubs/Explorer:$PATH"
cd 001_ZalriTec/bin/Debug/net48
# ConfigManager builds its default file-compare path from this Windows variable; MONO_IOMAP lets the program's
# backslash paths stand.
run=(env 'ProgramFiles(x86)=/usr/local' MONO_IOMAP=all mono ZalriTec.exe "${args[@]}")
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a -s "-screen 0 1400x1000x24" "${run[@]}"; fi
