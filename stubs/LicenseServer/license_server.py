"""Stand-in for the licence server (TaldaTec.TorlaNor.Licensing.TorlaNorLicenseManager's pages).

It always refuses: no key is ever valid, no token is ever known. It answers the form POSTs
of the licence manager in the words the manager understands, on 127.0.0.1 only.
Usage: python3 license_server.py [port]   (default 8586; LicenseServerURL http://127.0.0.1:8586/)
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

# page -> refusal the manager understands
REFUSALS = {
    "/activate.aspx": "Unknown",                 # ActivateKey: 2 = not a valid key
    "/deactivate.aspx": "Invalid_token",         # DeactivateKey: 1
    "/check_expiry.aspx": "Invalid_token",       # CheckExpiry: 2
    "/read_license_field.aspx": "Invalid_token", # Read*Field: not Success -> WebException
    "/read_license_field2.aspx": "Invalid_token",  # ReadKeyInfo: WebException
}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # so the client's "Expect: 100-continue" is answered

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        form = parse_qs(self.rfile.read(length).decode("ascii", "replace"))
        page = self.path.split("?")[0].lower()
        reply = REFUSALS.get(page)
        if reply is None:
            self.send_error(404)
            return
        body = reply.encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)
        self.log_message("%s key=%s -> %s", page, form.get("key", [""])[0], reply)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8586
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
