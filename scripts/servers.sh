# Starts the servers that the program's mail and download jobs (and their tests) reach, on 127.0.0.1:
# a real SMTP server with STARTTLS (Debian's python3-aiosmtpd) on port 2525, its self-signed certificate
# trusted by Mono, and the stand-in for the vendor's web server on port 8089, reached through http_proxy.
# Use: source scripts/servers.sh   (from the repository root)
export CALENDARTRAY_MAILDIR=${CALENDARTRAY_MAILDIR:-/tmp/calendartray-mail}
scripts/smtp_cert.sh /tmp/calendartray-cert >/dev/null
cert-sync --user /tmp/calendartray-cert/smtp.crt >/dev/null
/usr/bin/python3 scripts/smtp_server.py --port 2525 --maildir "$CALENDARTRAY_MAILDIR" \
    --cert /tmp/calendartray-cert/smtp.crt --key /tmp/calendartray-cert/smtp.key &
/usr/bin/python3 stubs/vendor_server.py --port 8089 &
for port in 2525 8089; do
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
done
export http_proxy=http://127.0.0.1:8089
