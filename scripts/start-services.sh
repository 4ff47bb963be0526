#!/usr/bin/env bash
# Starts what the programs need on this machine: MariaDB with the schema and the program's user,
# Xvfb on :99 when there is no display, and the local replacements for the outside servers
# and the mail server.
# Safe to run again.
set -u
cd "$(dirname "$0")/.."

if ! mysqladmin -uroot ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null
  # The code was written for a case-insensitive, non-strict MySQL server (as on Windows).
  (mysqld_safe --user=mysql --lower-case-table-names=1 --sql-mode=NO_ENGINE_SUBSTITUTION >/tmp/mysqld.log 2>&1 &)
  for i in $(seq 1 60); do mysqladmin -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysqladmin -uroot ping >/dev/null 2>&1 || { echo "MariaDB did not start"; exit 1; }
if ! mysql -uroot -e "use criar_cnhsystem_db" >/dev/null 2>&1; then
  mysql -uroot < db/schema.sql || exit 1
  mysql -uroot < db/seed.sql || exit 1
fi
mysql -uroot < db/user.sql || exit 1

if [ -z "${DISPLAY:-}" ] || [ "${DISPLAY}" = ":99" ]; then
  if ! pgrep -f "Xvfb :99" >/dev/null; then
    rm -f /tmp/.X99-lock /tmp/.X11-unix/X99
    (Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/tmp/xvfb.log 2>&1 &)
  fi
  for i in $(seq 1 30); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 1; done
  [ -e /tmp/.X11-unix/X99 ] || { echo "Xvfb did not start"; cat /tmp/xvfb.log; exit 1; }
fi

# The local replacement for the outside servers (SOAP services, traffic portal, biometrics page).
if ! (exec 3<>/dev/tcp/127.0.0.1/18089) 2>/dev/null; then
  (python3 stubs/ServicosLocais/servicos_locais.py 18089 >/tmp/servicos_locais.log 2>&1 &)
  sleep 1
fi

# The local mail server replacement (the e-mail accounts in email_tbl point at it).
if ! (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
  (python3 stubs/SmtpLocal/smtp_local.py 2525 /tmp/smtp_local >/tmp/smtp_local.log 2>&1 &)
  sleep 1
fi

# The local replacement for the traffic department's socket service (parameter IP_SND_DETRAN).
if ! (exec 3<>/dev/tcp/127.0.0.1/3334) 2>/dev/null; then
  (python3 stubs/SocketDetran/socket_detran.py 3334 >/tmp/socket_detran.log 2>&1 &)
  sleep 1
fi
