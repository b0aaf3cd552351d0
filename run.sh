#!/usr/bin/env bash
# Starts ServiceCentre with the SQL Server stand-in (and Xvfb when there is no display).
set -u
cd "$(dirname "$0")"
dotnet build ServiceCentre.slnx -c Release -v q -nologo || exit 1
. stubs/services.sh
start_services
cd 002_ServiceCentre/bin/Release/net48 && MONO_IOMAP=all mono ServiceCentre.exe
