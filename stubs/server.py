#!/usr/bin/env python3
"""Stand-in for Area Calculator's two web servers, which can't be had here.

  notifications.php  answers GET with the notification text it was started with (one line).
  contact.php        records each POSTed feedback message, its form fields decoded, as a JSON line
                     in the messages file, and thanks the sender; an empty message (field f) gets
                     "There was a problem sending your request" instead.

The program reaches it with its URLs unchanged, as its HTTP proxy:
  python3 stubs/server.py PORT NOTIFICATION MESSAGES_FILE
  http_proxy=http://127.0.0.1:PORT mono AreaCalculator.exe
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, text):
        body = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if urlsplit(self.path).path.endswith("/notifications.php"):
            self.answer(200, notification)
        else:
            self.answer(404, "Not found")

    def do_POST(self):
        if not urlsplit(self.path).path.endswith("/contact.php"):
            self.answer(404, "Not found")
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8", "replace")
        fields = dict(parse_qsl(body, keep_blank_values=True))
        if not fields.get("f", "").strip():
            self.answer(200, "There was a problem sending your request. Please try again.")
            return
        with open(messages, "a", encoding="utf-8") as out:
            out.write(json.dumps(fields, ensure_ascii=False) + "\n")
        self.answer(200, "Thank you for your message.")


if __name__ == "__main__":
    port, notification, messages = int(sys.argv[1]), sys.argv[2], sys.argv[3]
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
