# make test：构建全部并在 Mono 与 Xvfb 下运行测试；make run：构建并启动程序。
export MONO_IOMAP := all
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
TESTS = tests/Dorvitec.PosOne.Tests/bin/Debug/net48/Dorvitec.PosOne.Tests.dll
EXE = src/bin/Debug/net48/Dorvitec.PosOne.exe

.PHONY: build test run

build:
	dotnet build tests/Dorvitec.PosOne.Tests/Dorvitec.PosOne.Tests.csproj -nologo -v q

test: build
	xvfb-run -a mono $(XUNIT) $(TESTS) -parallel none -noshadow > test-output.txt 2>&1; status=$$?; cat test-output.txt; \
	grep -E "Total: [0-9]+" test-output.txt | tail -1 | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+).*/echo "xunit: $$((\1-\3)) passed, \3 failed"/' | sh; \
	rm -f test-output.txt; exit $$status

run:
	dotnet build src/Dorvitec.PosOne.csproj -nologo -v q
	mono $(EXE)
