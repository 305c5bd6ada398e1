#!/bin/sh
# 启动站点：MariaDB (127.0.0.1:3307，数据在 .data/mysql)、fastcgi-mono-server4 (站点根 src/)、
# nginx (http://127.0.0.1:8080)，三者留在后台运行。先执行 dotnet build src/EVRIRIX.csproj。
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
DATA="$ROOT/.data"
mkdir -p "$DATA"
SQL="mariadb --no-defaults --socket=$DATA/mysql.sock -uroot"

if [ ! -d "$DATA/mysql" ]; then
  mariadb-install-db --no-defaults --user="$(id -un)" --datadir="$DATA/mysql" --auth-root-authentication-method=normal >/dev/null
  NEW=1
fi
if ! $SQL -e 'SELECT 1' >/dev/null 2>&1; then
  mariadbd --no-defaults --user="$(id -un)" --datadir="$DATA/mysql" --socket="$DATA/mysql.sock" \
    --bind-address=127.0.0.1 --port=3307 --pid-file="$DATA/mysql.pid" >"$DATA/mysql.log" 2>&1 &
  for i in $(seq 60); do $SQL -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
fi
if [ -n "$NEW" ]; then
  $SQL -e "CREATE DATABASE evririx CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
    CREATE USER 'evririx'@'localhost' IDENTIFIED BY 'evririx'; GRANT ALL ON evririx.* TO 'evririx'@'localhost';"
  $SQL evririx <"$ROOT/db/schema.sql"
fi

if ! pgrep -f "fastcgi-mono-server4.*9000" >/dev/null; then
  # 工作目录是 .data：DAL/DataIO 读取的 "D:\zhongmouxian.txt" 在 Linux 上就是这里的同名文件
  (cd "$DATA" && nohup fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 \
    >"$DATA/fastcgi.log" 2>&1 &)
fi

cat >"$DATA/nginx.conf" <<CONF
pid $DATA/nginx.pid;
error_log $DATA/nginx.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:8080;
    root $ROOT/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
if [ -f "$DATA/nginx.pid" ] && kill -0 "$(cat "$DATA/nginx.pid")" 2>/dev/null; then
  nginx -p "$DATA" -c "$DATA/nginx.conf" -s reload
else
  nginx -p "$DATA" -c "$DATA/nginx.conf"
fi
# 等待站点可以访问（第一次请求要编译页面）
python3 - <<'PY'
import time, urllib.request
for i in range(180):
    try:
        urllib.request.urlopen("http://127.0.0.1:8080/Login.aspx", timeout=60); break
    except Exception:
        time.sleep(1)
PY
echo "http://127.0.0.1:8080/Login.aspx"
