#!/usr/bin/env bash
# Starts the FTP server (vsftpd, Debian package) of the machine that stands in for the Oracle
# server, on 127.0.0.1 port 21, with the test login tracer/tracer. Its home holds a small folder
# tree of trace folders (oracle/admin/orcl/udump, oracle/diag/rdbms/orcl/trace, pub), and the
# login may read the database server's log folder (/var/log/postgresql, the stand-in's
# user_dump_dest, group adm). Idempotent; run as root.
set -euo pipefail
dir=$(cd "$(dirname "$0")" && pwd)
user=tracer
home=/srv/ftp-trace
if ! id "$user" >/dev/null 2>&1; then
    useradd --home-dir "$home" --no-create-home --shell /bin/sh --groups adm "$user"
fi
echo "$user:$user" | chpasswd
mkdir -p "$home/oracle/admin/orcl/udump" "$home/oracle/diag/rdbms/orcl/trace" "$home/pub" /var/run/vsftpd/empty
for folder in "$home/oracle/admin/orcl/udump" "$home/oracle/diag/rdbms/orcl/trace"; do
    [ -e "$folder/orcl_ora_1.trc" ] || printf 'Trace file %s/orcl_ora_1.trc\n' "$folder" > "$folder/orcl_ora_1.trc"
done
chown -R root:root "$home"
chmod -R a+rX "$home"
pgrep -x vsftpd >/dev/null || /usr/sbin/vsftpd "$dir/vsftpd.conf"
# Wait until it answers.
for i in 1 2 3 4 5 6 7 8 9 10; do
    if (exec 3<>/dev/tcp/127.0.0.1/21) 2>/dev/null; then exit 0; fi
    sleep 0.5
done
echo "vsftpd did not start" >&2
exit 1
