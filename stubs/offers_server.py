#!/usr/bin/env python3
"""Stand-in for the ad server behind 3p.php, for local runs and tests.

Usage: offers_server.py PORT [FOLDER]. Listens on 127.0.0.1 and is reached as an HTTP proxy
(http_proxy=http://127.0.0.1:PORT), so the programs' URLs stay as written.
An https request comes through CONNECT and is answered over TLS with offers_server.pem beside
this file, a self-signed certificate for the programs' hosts made at the first start; Mono
trusts it after `cert-sync --user stubs/offers_server.pem`. Each one gets its own subject name,
as Mono's store files a certificate under a hash of that name.
A request for 3p.php answers, over https only, with the document <app>.xml for its app= query
value (404 for an unknown app); any other path is answered with the file of that name. Files
are taken from FOLDER, by default offers/ beside this file."""
import os
import ssl
import subprocess
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
OFFERS = os.path.join(HERE, "offers")
CERT = os.path.join(HERE, "offers_server.pem")
KEY = os.path.join(HERE, "offers_server.key")


class Handler(BaseHTTPRequestHandler):
    tls = False

    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.request = TLS.wrap_socket(self.connection, server_side=True)
        self.tls = True
        self.setup()
        self.close_connection = False

    def do_GET(self):
        url = urlsplit(self.path)
        name = os.path.basename(url.path)
        if name == "3p.php" and self.tls:
            name = parse_qs(url.query).get("app", [""])[0] + ".xml"
        path = os.path.join(OFFERS, name)
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml" if name.endswith(".xml") else "image/png")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    if len(sys.argv) > 2:
        OFFERS = sys.argv[2]
    if not os.path.isfile(CERT):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-keyout", KEY, "-out", CERT, "-subj", "/CN=offers stand-in " + os.urandom(4).hex(),
                        "-addext", "subjectAltName=DNS:updates.example,DNS:offers.example",
                        "-addext", "basicConstraints=critical,CA:FALSE"],
                       check=True, capture_output=True)
    TLS = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    TLS.load_cert_chain(CERT, KEY)
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
