#!/usr/bin/env bash
# 逐个测试类、各在自己的进程里运行 xunit（窗体、线程与静态状态不留给下一个类），最后一行汇总 "N passed, N failed"。
# Mono 卸载测试的应用程序域时，偶尔被测试留下的窗体线程卡住：所有测试都已报告（Finished）后再等 20 秒，仍不退出就结束它。
# Mono 报告本机崩溃（Native Crash Reporting）时其崩溃报告器会挂住：立即结束这个类，记为没有跑完。
# 测试不经输入法打字：不建 X 输入上下文（Mono 的 WinForms 在几个线程上建窗体时，输入法会破坏堆）。
export MONO_WINFORMS_XIM_STYLE=disabled
xunit=$1; dll=$2; shift 2
passed=0; failed=0; status=0
for class in "$@"; do
  out=$(mktemp)
  mono "$xunit" "$dll" -class "Dorvitec.PosOne.Tests.$class" -parallel none -noshadow -verbose > "$out" 2>&1 &
  pid=$!
  waited=0; after=0
  while kill -0 $pid 2>/dev/null; do
    sleep 1; waited=$((waited + 1))
    if grep -q "Finished:" "$out"; then after=$((after + 1)); fi
    if [ $after -ge 20 ] || [ $waited -ge 600 ] || grep -q "Native Crash Reporting" "$out"; then kill -9 $pid 2>/dev/null; break; fi
  done
  wait $pid 2>/dev/null
  grep -v "^\s*$" "$out" | grep -v "\[STARTING\]\|\[FINISHED\]"
  bad=$(grep -c "\[FAIL\]" "$out"); ok=$(( $(grep -c "\[FINISHED\]" "$out") - bad ))
  if ! grep -q "Finished:" "$out"; then echo "$class: did not finish"; status=1; fi
  [ "$bad" -gt 0 ] && status=1
  passed=$((passed + ok)); failed=$((failed + bad))
  rm -f "$out"
done
echo "xunit: $passed passed, $failed failed"
exit $status
