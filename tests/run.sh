#!/usr/bin/env bash
# 构建全部并运行测试 (tests/bin/tests.exe 以 NUnit 运行), 最后打印 "N passed, N failed"。
set -eu
cd "$(dirname "$0")/.."
xbuild /nologo /v:minimal backup.sln | grep -E "error|Warning\(s\)|Error\(s\)" || true
test -f tests/bin/tests.exe
cd tests/bin
# 测试用临时 HOME (Mono 的 HKCU 注册表在 $HOME/.mono/registry), 不动用户自己的设置
HOME="$(mktemp -d)"
trap 'rm -rf "$HOME"' EXIT
export HOME
MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit xvfb-run -a -s "-screen 0 1280x1024x24" mono tests.exe
