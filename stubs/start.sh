#!/usr/bin/env bash
# Builds if needed, starts the stand-in card service (stubs/CardService) on 127.0.0.1:PORT with
# --config pointing at the program's folder, so sin.fo names this machine, then starts VPTPlus from
# that folder (it reads sin.fo, pin.fo, images/ and tickets/ from its own folder).
set -euo pipefail
cd "$(dirname "$0")/.."
port=${PORT:-8085}
dotnet build VPTPlus.sln -nologo -v q
app=src/bin/Debug/net48
mono stubs/CardService/bin/Debug/net48/CardService.exe --port "$port" --config "$app" &
svc=$!
trap 'kill $svc' EXIT
for i in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
cd "$app"
MONO_IOMAP=all mono VPTPlus.exe
