#!/bin/bash
# Starts the server stand-in: MariaDB with door.sql loaded, and door.php on PHP's built-in web server.
set -e
cd "$(dirname "$0")"
port=8087
service mariadb start >/dev/null
mariadb < door.sql
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    nohup php -S 127.0.0.1:$port -t . > /tmp/httpdoor-php.log 2>&1 &
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
fi
echo "Server script: http://127.0.0.1:$port/door.php (login door, password door-pass)"
