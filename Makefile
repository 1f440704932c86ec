# make test：构建全部并在 Mono 与 Xvfb 下运行测试；make run：构建并启动程序。
# 每个测试类在自己的进程里运行：窗体、线程与静态状态不会留给下一个类。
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
	@xvfb-run -a sh -c 'passed=0; failed=0; status=0; \
	for class in $(CLASSES); do \
	  timeout 600 mono $(XUNIT) $(TESTS) -class Dorvitec.PosOne.Tests.$$class -parallel none -noshadow > test-output.txt 2>&1 || status=1; \
	  cat test-output.txt; \
	  line=$$(grep -E "Total: [0-9]+" test-output.txt | tail -1); \
	  if [ -z "$$line" ]; then echo "$$class: no result"; status=1; continue; fi; \
	  total=$$(echo "$$line" | sed -E "s/.*Total: ([0-9]+).*/\1/"); bad=$$(echo "$$line" | sed -E "s/.*Failed: ([0-9]+).*/\1/"); \
	  passed=$$((passed + total - bad)); failed=$$((failed + bad)); \
	done; rm -f test-output.txt; echo "xunit: $$passed passed, $$failed failed"; exit $$status'

run:
	dotnet build src/Dorvitec.PosOne.csproj -nologo -v q
	mono $(EXE)
