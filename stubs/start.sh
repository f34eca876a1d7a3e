#!/usr/bin/env bash
# Starts the setup wizard under Mono with the stand-ins of this folder around it:
# builds it (Release) if needed, starts sjfile.py on port 3000 unless a server listens there,
# puts stubs/bin first on PATH and points ProgramFiles at a folder of the user's.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
project="$here/../src/zalvivik-net-connector/ZalvivikConnector.SFX.cs"
exe="$project/bin/Release/ZalvivikConnector.SFX.exe"

[ -f "$exe" ] || dotnet build -c Release "$project/ZalvivikConnector.SFX.csproj"

listening () { (exec 3<>/dev/tcp/127.0.0.1/3000) 2>/dev/null; }
if ! listening; then
	(cd "$here" && exec python3 sjfile.py 3000) &
	server=$!
	trap 'kill $server' EXIT
	for _ in $(seq 50); do listening && break; sleep 0.1; done
fi

export PATH="$here/bin:$PATH"
export ProgramFiles="${ProgramFiles:-$HOME/ProgramFiles}"
mono "$exe" "$@"
