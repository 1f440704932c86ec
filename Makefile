# make test：构建全部并在 Mono 与 Xvfb 下运行测试；make run：构建并启动程序。
export MONO_IOMAP := all
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
TESTS = tests/Dorvitec.PosOne.Tests/bin/Debug/net48/Dorvitec.PosOne.Tests.dll
CLASSES = $(shell grep -l '\[Fact\]' tests/Dorvitec.PosOne.Tests/*.cs | xargs sed -n 's/^ *public class \([A-Za-z0-9_]*\).*/\1/p' | sort -u)
EXE = src/bin/Debug/net48/Dorvitec.PosOne.exe

.PHONY: build test run

build:
	dotnet build tests/Dorvitec.PosOne.Tests/Dorvitec.PosOne.Tests.csproj -nologo -v q

test: build
	xvfb-run -a tests/run.sh $(XUNIT) $(TESTS) $(CLASSES)

run:
	dotnet build src/Dorvitec.PosOne.csproj -nologo -v q
	mono $(EXE)
