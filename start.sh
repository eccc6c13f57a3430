#!/usr/bin/env bash
# 构建并启动网站：fastcgi-mono-server4 运行 src/，nginx 在 127.0.0.1:54882 上转发给它。
# 在前台运行，Ctrl+C 或结束本进程时两个服务一起停止。
set -e
cd "$(dirname "$0")"
dotnet build stubs/SqlServerStandIn.csproj -nologo -v q
dotnet build src/Cube.DLL.csproj -nologo -v q
mkdir -p src/API/Mediaresources host/logs host/temp
fastcgi-mono-server4 /applications=/:"$PWD/src/" /socket=tcp:127.0.0.1:9000 &
fastcgi=$!
nginx -p "$PWD/host/" -c nginx.conf -e stderr -g "daemon off;" &
web=$!
trap 'kill $fastcgi $web 2>/dev/null' EXIT
trap 'exit 0' INT TERM
wait -n
