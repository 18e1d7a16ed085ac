#!/usr/bin/env bash
# 构建全部并运行测试 (tests/bin/tests.exe 以 NUnit 运行), 最后打印 "N passed, N failed"。
set -eu
cd "$(dirname "$0")/.."
xbuild /nologo /v:minimal backup.sln | grep -E "error|Warning\(s\)|Error\(s\)" || true
test -f tests/bin/tests.exe
cd tests/bin
MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit xvfb-run -a -s "-screen 0 1280x1024x24" mono tests.exe
