#!/bin/bash
# Installs what is missing (Mono, Xvfb, a Chinese font), builds everything and runs the tests.
set -e
cd "$(dirname "$0")"
if ! dpkg -s mono-devel xvfb xauth fonts-wqy-microhei > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth fonts-wqy-microhei
fi
dotnet build tests/Tests.csproj
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
timeout 900 xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
