#!/bin/sh
# Makes the local SMTP server's self-signed certificate for localhost / 127.0.0.1:
# <folder>/smtp.crt and <folder>/smtp.key. Usage: smtp_cert.sh <folder>
# Each certificate gets its own subject, so one trusted earlier under the same name can't stand in its way.
set -e
dir="${1:?usage: smtp_cert.sh <folder>}"
mkdir -p "$dir"
openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 \
	-keyout "$dir/smtp.key" -out "$dir/smtp.crt" -subj "/CN=localhost/O=CalendarTray test $(date +%s%N)" \
	-addext "subjectAltName=DNS:localhost,IP:127.0.0.1,DNS:127.0.0.1" 2>/dev/null
echo "$dir/smtp.crt"
