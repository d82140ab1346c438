"""Stand-in for the online song search service that MusicPlay's TaskDown asks.

It searches the small catalogue in catalogue.json by title or singer, answers one page of
matches as JSON, and serves each song's file from songs/ at the link it returns.
Start: python3 stubs/search_service.py [port]   (8790 by default, on 127.0.0.1)
"""
import json
import os
import sys
from functools import partial
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, urlparse

HERE = os.path.dirname(os.path.abspath(__file__))
PAGE_SIZE = 10
with open(os.path.join(HERE, "catalogue.json"), encoding="utf-8") as catalogue_file:
    CATALOGUE = json.load(catalogue_file)


class SearchHandler(SimpleHTTPRequestHandler):
    def do_GET(self):
        request = urlparse(self.path)
        if request.path != "/search":
            return super().do_GET()
        query = parse_qs(request.query)
        keyword = query.get("keyword", [""])[0].strip().lower()
        page = max(int(query.get("page", ["1"])[0]), 1)
        found = [song for song in CATALOGUE
                 if keyword and (keyword in song["title"].lower() or keyword in song["singer"].lower())]
        songs = [{"title": song["title"], "singer": song["singer"],
                  "url": "http://%s/%s" % (self.headers["Host"], quote(song["file"]))}
                 for song in found[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]]
        body = json.dumps({"total": len(found), "page": page, "songs": songs}, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8790
    handler = partial(SearchHandler, directory=os.path.join(HERE, "songs"))
    ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
