#!/usr/bin/python3
"""Stand-in for the vendor's web server (vendor.example, www.vendor.example, calendar.vendor.example).

Serves the public-holiday and name-day files, the update archive and the order and advert pages
that CalendarTray asks for. Runs as an HTTP proxy on 127.0.0.1 so the program's URLs stay as
written: start the program with http_proxy=http://127.0.0.1:<port>. The host name is ignored.
Python 3 standard library only.
"""
import argparse
import datetime
import io
import re
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

VERSION = "1.0.0.0"  # the update archive's version; the same as the program's: "no new version"


def easter(year):
    """Gregorian Easter Sunday (anonymous Gregorian algorithm)."""
    a, b, c = year % 19, year // 100, year % 100
    d, e = divmod(b, 4)
    g = (8 * b + 13) // 25
    h = (19 * a + b - d - g + 15) % 30
    i, k = divmod(c, 4)
    l = (32 + 2 * e + 2 * i - h - k) % 7
    m = (a + 11 * h + 22 * l) // 451
    month, day = divmod(h + l - 7 * m + 114, 31)
    return datetime.date(year, month, day + 1)


def holidays(year):
    """Hungarian public holidays: (date, name, flag); flag 1 = holiday category, 0 = default."""
    e = easter(year)
    d = datetime.date
    days = [
        (d(year, 1, 1), "Újév", 1),
        (d(year, 3, 15), "Nemzeti ünnep", 1),
        (e - datetime.timedelta(days=2), "Nagypéntek", 1),
        (e, "Húsvétvasárnap", 1),
        (e + datetime.timedelta(days=1), "Húsvéthétfő", 1),
        (d(year, 5, 1), "A munka ünnepe", 1),
        (e + datetime.timedelta(days=49), "Pünkösdvasárnap", 1),
        (e + datetime.timedelta(days=50), "Pünkösdhétfő", 1),
        (d(year, 8, 20), "Államalapítás ünnepe", 1),
        (d(year, 10, 23), "Nemzeti ünnep", 1),
        (d(year, 11, 1), "Mindenszentek", 1),
        (d(year, 12, 24), "Szenteste", 0),
        (d(year, 12, 25), "Karácsony", 1),
        (d(year, 12, 26), "Karácsony másnapja", 1),
    ]
    return sorted(days)


NAMEDAYS = [
    ("01-01", "Fruzsina"), ("01-02", "Ábel"), ("01-03", "Genovéva"), ("01-04", "Titusz"),
    ("02-01", "Ignác"), ("02-02", "Karolina"), ("02-03", "Balázs"), ("02-04", "Ráhel"),
    ("03-01", "Albin"), ("03-02", "Lujza"), ("03-03", "Kornélia"), ("03-04", "Kázmér"),
    ("04-01", "Hugó"), ("04-02", "Áron"), ("04-03", "Buda"), ("04-04", "Izidor"),
    ("05-01", "Fülöp"), ("05-02", "Zsigmond"), ("05-03", "Tímea"), ("05-04", "Mónika"),
    ("06-01", "Tünde"), ("06-02", "Kármen"), ("06-03", "Klotild"), ("06-04", "Bulcsú"),
    ("07-01", "Tihamér"), ("07-02", "Ottó"), ("07-03", "Kornél"), ("07-04", "Ulrik"),
    ("08-01", "Boglárka"), ("08-02", "Lehel"), ("08-03", "Hermina"), ("08-04", "Domonkos"),
    ("09-01", "Egyed"), ("09-02", "Rebeka"), ("09-03", "Hilda"), ("09-04", "Rozália"),
    ("10-01", "Malvin"), ("10-02", "Petra"), ("10-03", "Helga"), ("10-04", "Ferenc"),
    ("11-01", "Marianna"), ("11-02", "Achilles"), ("11-03", "Győző"), ("11-04", "Károly"),
    ("12-01", "Elza"), ("12-02", "Melinda"), ("12-03", "Ferenc"), ("12-04", "Borbála"),
]


def text_file(rows):
    # Lines end in "\r\n"; each line also ends in a tab so that its last field stays clean where
    # the program splits lines on "\n" only (Environment.NewLine under Mono).
    return "".join("\t".join(map(str, r)) + "\t\r\n" for r in rows).encode("cp1250")


def update_zip():
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
        z.writestr("version.txt", VERSION + "\r\n")
        z.writestr("CalendarTray.exe", b"")  # no newer program here: an empty placeholder
    return buf.getvalue()


def page(title, body):
    return ("<!DOCTYPE html><html lang=\"hu\"><head><meta charset=\"utf-8\"><title>%s</title></head>"
            "<body><h1>%s</h1><p>%s</p></body></html>" % (title, title, body)).encode("utf-8")


PAGES = {
    "/": ("CalendarTray asztali naptár", "Hatékony időbeosztás, e-mail emlékeztetők, ünnepnapok."),
    "/unnepnapok_letoltese.html": ("Ünnepnapok letöltése", "Az ünnepnapok és névnapok betöltése sikerült."),
    "/naptar_megrendeles.html": ("Naptár megrendelés", "A CalendarTray licence a forgalmazótól rendelhető meg."),
}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = urlsplit(self.path).path or "/"  # absolute URL (proxy request) or plain path
        m = re.fullmatch(r"/files/d(\d{4})\.txt", path)
        if m:
            body = text_file((d.isoformat(), n, f) for d, n, f in holidays(int(m.group(1))))
            self.send(body, "text/plain; charset=windows-1250")
        elif path == "/files/nevnap.txt":
            year = datetime.date.today().year
            self.send(text_file(("%d-%s" % (year, md), n) for md, n in NAMEDAYS), "text/plain; charset=windows-1250")
        elif path == "/files/calendartray.zip":
            self.send(update_zip(), "application/zip")
        elif path in PAGES:
            self.send(page(*PAGES[path]), "text/html; charset=utf-8")
        else:
            self.send_error(404)

    def send(self, body, ctype):
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--port", type=int, default=8089)
    args = ap.parse_args()
    ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
