XUNIT = $(shell dotnet nuget locals global-packages -l | grep global-packages | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

.PHONY: build test run

build:
	dotnet build tests/SatelliteMessenger.Tests.csproj

test: build
	xvfb-run -a mono $(XUNIT) tests/bin/Debug/net48/SatelliteMessenger.Tests.dll -parallel none

run:
	dotnet build src/SatelliteMessenger/SatelliteMessenger.csproj
	LD_LIBRARY_PATH=stubs/m10apilib mono src/SatelliteMessenger/bin/Debug/net48/SatelliteMessenger.exe
