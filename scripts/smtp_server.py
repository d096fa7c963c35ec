#!/usr/bin/python3
"""Local SMTP server for CalendarTray's e-mail reminders (aiosmtpd, Debian python3-aiosmtpd).

Offers STARTTLS (the program always sets EnableSsl), accepts any login once TLS is on and
writes each message to <maildir>/<time>-<n>.eml. A local test server: no mail is relayed.
"""
import argparse
import itertools
import os
import ssl
import time
import warnings

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

warnings.simplefilter("ignore", DeprecationWarning)  # ssl.TLSVersion.TLSv1 below


class SaveToFolder:
    def __init__(self, folder):
        self.folder = folder
        self.counter = itertools.count(1)

    async def handle_DATA(self, server, session, envelope):
        name = "%s-%d.eml" % (time.strftime("%Y%m%d-%H%M%S"), next(self.counter))
        with open(os.path.join(self.folder, name), "wb") as f:
            f.write(envelope.original_content)
        return "250 Message accepted"


def accept_any(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True)


if __name__ == "__main__":
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--port", type=int, default=2525)
    ap.add_argument("--maildir", default="/tmp/calendartray-mail")
    ap.add_argument("--cert", required=True, help="certificate (PEM), e.g. from smtp_cert.sh")
    ap.add_argument("--key", required=True, help="its private key (PEM)")
    args = ap.parse_args()
    os.makedirs(args.maildir, exist_ok=True)
    tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    tls.load_cert_chain(args.cert, args.key)
    # Mono's SmtpClient asks for TLS 1.0 only (SslProtocols.Default), which OpenSSL 3 allows at level 0.
    tls.set_ciphers("DEFAULT:@SECLEVEL=0")
    tls.minimum_version = ssl.TLSVersion.TLSv1
    controller = Controller(SaveToFolder(args.maildir), hostname="127.0.0.1", port=args.port,
                            tls_context=tls, require_starttls=False,
                            authenticator=accept_any, auth_require_tls=True)
    controller.start()
    print("SMTP server on 127.0.0.1:%d, mail to %s" % (args.port, args.maildir), flush=True)
    try:
        while True:
            time.sleep(3600)
    except KeyboardInterrupt:
        controller.stop()
