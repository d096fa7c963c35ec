#!/bin/sh
# Makes the local SMTP server's self-signed certificate for localhost / 127.0.0.1:
# <folder>/smtp.crt and <folder>/smtp.key. Usage: smtp_cert.sh <folder>
set -e
dir="${1:?usage: smtp_cert.sh <folder>}"
mkdir -p "$dir"
openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 \
	-keyout "$dir/smtp.key" -out "$dir/smtp.crt" -subj "/CN=localhost" \
	-addext "subjectAltName=DNS:localhost,IP:127.0.0.1,DNS:127.0.0.1" 2>/dev/null
echo "$dir/smtp.crt"
