#!/usr/bin/env bash
# Builds BugTracker, makes its databases if missing and serves the site with fastcgi-mono-server4
# behind nginx on http://127.0.0.1:$PORT (FastCGI on $FCGI_PORT) until stopped (Ctrl+C).
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
SITE=$PWD/BugTracker.WebUX/src
DATA=$SITE/App_Data

dotnet build BugTracker.sln

mkdir -p "$DATA"
if [ ! -f "$DATA/BugTracker.sqlite" ]; then
  sqlite3 "$DATA/BugTracker.sqlite.new" < BugTracker.DataAccess.Data/BugTracker.sql
  mv "$DATA/BugTracker.sqlite.new" "$DATA/BugTracker.sqlite"
fi

# --- membership database (App_Data/aspnetdb.sqlite): created and seeded when new ---
# Passwords are hashed (HMACSHA1) with this install's validation key, which web.config reads from here.
[ -f "$DATA/machineKey.config" ] || echo "<machineKey validationKey=\"$(openssl rand -hex 64)\" />" > "$DATA/machineKey.config"
if [ ! -f "$DATA/aspnetdb.sqlite" ]; then
  sqlite3 "$DATA/aspnetdb.sqlite.new" < BugTracker.WebUX/aspnetdb.sql
  # Roles and the administrator "admin": password $ADMIN_PASSWORD, else a random one kept in App_Data/admin-password.txt.
  pw=${ADMIN_PASSWORD:-}
  if [ -z "$pw" ]; then pw=$(openssl rand -base64 12); (umask 077; echo "$pw" > "$DATA/admin-password.txt"); else rm -f "$DATA/admin-password.txt"; fi
  key=$(sed 's/.*validationKey="\([0-9a-f]*\)".*/\1/' "$DATA/machineKey.config")
  hash=$(printf %s "$pw" | iconv -t UTF-16LE | openssl dgst -sha1 -mac HMAC -macopt hexkey:"$key" -binary | base64)
  sqlite3 "$DATA/aspnetdb.sqlite.new" "INSERT INTO Roles VALUES ('workspace','/'),('administrator','/');
    INSERT INTO Users (pId, Username, ApplicationName, Email, Password, IsApproved, IsLockedOut, CreationDate,
      LastPasswordChangedDate, LastActivityDate, LastLockedOutDate, FailedPasswordAttemptCount,
      FailedPasswordAttemptWindowStart, FailedPasswordAnswerAttemptCount, FailedPasswordAnswerAttemptWindowStart)
    VALUES (randomblob(16), 'admin', '/', 'admin@localhost', '$hash', 1, 0, datetime('now'), datetime('now'),
      datetime('now'), datetime('now'), 0, datetime('now'), 0, datetime('now'));
    INSERT INTO UsersInRoles VALUES ('admin', 'administrator', '/'), ('admin', 'workspace', '/');"
  mv "$DATA/aspnetdb.sqlite.new" "$DATA/aspnetdb.sqlite"
fi
# --- end of membership database ---

RUN=$(mktemp -d)
chmod 755 "$RUN"
cat > "$RUN/nginx.conf" <<EOF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
  access_log $RUN/access.log;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  proxy_temp_path $RUN/proxy;
  uwsgi_temp_path $RUN/uwsgi;
  scgi_temp_path $RUN/scgi;
  client_max_body_size 10m;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    index Default.aspx;
    location ~ ^/(App_Data|bin)/ { return 404; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
EOF

pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; rm -rf "$RUN"; }
trap stop EXIT
trap 'exit 130' INT TERM

# Mono compiles the pages under $TMPDIR: one folder per run keeps several sites apart.
# ASP.NET shadow-copies bin/: LD_LIBRARY_PATH lets System.Data.SQLite find its native SQLite.Interop.dll there.
TMPDIR=$RUN LD_LIBRARY_PATH=$SITE/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH} fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:"$FCGI_PORT" &
pids+=($!)
nginx -c "$RUN/nginx.conf" -e "$RUN/error.log" &
pids+=($!)

echo "BugTracker: http://127.0.0.1:$PORT/"
wait -n
