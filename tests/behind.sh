#!/usr/bin/env bash
# Starts a copy of the site that begins behind the licence check (tests/BehindCheck runs each page
# without its _PageStart pages) at http://127.0.0.1:${PORT:-8081}/, on the database of the start
# command (started here when it is not running). For trying pages by hand; never shipped.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
copy=$root/.data/behind
dotnet build "$root/src/EA.csproj"
dotnet build "$root/tests/BehindCheck/BehindCheck.csproj"
rm -rf "$copy" && mkdir -p "$root/.data"
cp -r "$root/src/EAs" "$copy"
cp "$root/tests/BehindCheck/bin/Debug/net48/BehindCheck.dll" "$copy/bin/"
sed -i 's|<system.web>|<system.web><httpModules><add name="BehindCheck" type="BehindCheck.BehindCheckModule, BehindCheck" /></httpModules>|' "$copy/web.config"
SITE=$copy PORT=${PORT:-8081} NO_BUILD=1 exec bash "$root/start.sh"
