#!/usr/bin/env python3
"""Stand-in for the licence server at https://license-server.example: it refuses every
validation ("belnoto is unregistered on this machine"), so no licence check ever passes.
Run stubs/setup_hosts.sh first (host name and certificate). Usage: server.py [ADDRESS]"""
import http.server, ssl, sys

CERT = "/var/lib/belnoto-stand-ins/server.pem"


class Handler(http.server.BaseHTTPRequestHandler):
    def log_message(self, format, *args):
        pass

    def do_GET(self):
        if self.path.startswith("/order/validate/"):
            body = b"belnoto is unregistered on this machine"
            self.send_response(200)
        else:
            body = b"not found"
            self.send_response(404)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    server = http.server.ThreadingHTTPServer((sys.argv[1] if len(sys.argv) > 1 else "127.0.0.2", 443), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(CERT)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
