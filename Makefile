# Builds TermBar, the shell32 stand-in and the tests; runs the tests or the program under Mono.
XUNIT = $(or $(NUGET_PACKAGES),$(HOME)/.nuget/packages)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
SHELL32 = stubs/shell32/libshell32.so
export LD_LIBRARY_PATH := $(CURDIR)/stubs/shell32:$(LD_LIBRARY_PATH)

.PHONY: build test run

build: $(SHELL32)
	dotnet build tests/TermBar.Tests.csproj -nologo -v q

$(SHELL32): stubs/shell32/shell32.c
	gcc -shared -fPIC -O2 -o $@ $<

test: build
	config=$$(mktemp -d) && XDG_CONFIG_HOME=$$config xvfb-run -a -s "-screen 0 1280x800x24" \
		mono $(XUNIT) tests/bin/Debug/net48/TermBar.Tests.dll -parallel none; \
		status=$$?; rm -rf $$config; exit $$status

run: build
	mono src/bin/Debug/net48/TermBar.exe
