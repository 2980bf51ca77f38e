#!/usr/bin/env python3
"""Stand-in for the ad server behind 3p.php, for local runs and tests.

Usage: offers_server.py PORT [FOLDER]. Listens on 127.0.0.1 and is reached as an HTTP proxy
(http_proxy=http://127.0.0.1:PORT), so the programs' URLs stay as written.
A request for 3p.php answers with the document <app>.xml for its app= query value (404 for
an unknown app); any other path is answered with the file of that name. Files are taken from
FOLDER, by default offers/ beside this file."""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

OFFERS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "offers")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        name = os.path.basename(url.path)
        if name == "3p.php":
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
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
