XUNIT = $(shell dotnet nuget locals global-packages -l | grep global-packages | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

STUB = stubs/m10apilib/libm10apilib.so

.PHONY: build test run

build: $(STUB)
	dotnet build tests/SatelliteMessenger.Tests.csproj

$(STUB): stubs/m10apilib/m10apilib.c
	gcc -shared -fPIC -o $@ $<

test: build
	LD_LIBRARY_PATH=$(CURDIR)/stubs/m10apilib xvfb-run -a mono $(XUNIT) tests/bin/Debug/net48/SatelliteMessenger.Tests.dll -parallel none

run: $(STUB)
	dotnet build src/SatelliteMessenger/SatelliteMessenger.csproj
	LD_LIBRARY_PATH=$(CURDIR)/stubs/m10apilib mono src/SatelliteMessenger/bin/Debug/net48/SatelliteMessenger.exe
