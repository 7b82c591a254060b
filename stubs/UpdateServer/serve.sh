#!/usr/bin/env bash
# Stand-in for the program's update server (an FTP server that can't be had): serves this folder read-only with the
# FTP server of the Debian package python3-pyftpdlib, on 127.0.0.1 only, at the port, user and password that
# MainForm.cs names (ftp.update.example:21100, folder /Update). The code's host name stays: the /etc/hosts line
# below points it at this machine (needs root). Runs in the foreground; start it with & to keep it running.
set -e
cd "$(dirname "$0")"
grep -q '^127\.0\.0\.1[[:space:]]\+ftp\.update\.example$' /etc/hosts || echo '127.0.0.1 ftp.update.example' >> /etc/hosts
exec /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21100 -d . -u update_user -P '<update-password>'
