#!/usr/bin/env python3
"""Stand-in for the vendor's web server: serves the files under stubs/www by the URL's path.

Answers direct requests (GET /path) and proxied ones (GET http://host/path), so a program
whose http_proxy points here reaches it for any host. 404 for what the folder lacks.
Usage: webserver.py PORT (binds 127.0.0.1).
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'www')


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.normpath(urlsplit(self.path).path).lstrip('/')
        full = os.path.join(ROOT, path)
        if path.startswith('..') or not os.path.isfile(full):
            self.send_error(404)
            return
        with open(full, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml' if full.endswith('.xml') else 'text/html')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
