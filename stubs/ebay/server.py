# Stand-in for eBay's OData service: serves Deals and Items from catalog.json as OData v2 Atom feeds.
import json, os, re
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qs
from xml.sax.saxutils import escape

CATALOG = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "catalog.json")))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        entries = CATALOG.get(url.path.strip("/"))
        if entries is None:
            return self.send_error(404)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        if "$filter" in query:
            category = re.fullmatch(r"PrimaryCategoryId eq '(.*)'", query["$filter"]).group(1)
            entries = [e for e in entries if e["PrimaryCategoryId"] == category]
        if "search" in query:
            entries = [e for e in entries if query["search"].lower() in e["Title"].lower()]
        entries = entries[:int(query.get("$top", len(entries)))]
        feed = "".join('<entry><id>http://%s%s(\'%s\')</id><content type="application/xml"><m:properties>%s</m:properties></content></entry>'
                       % (self.headers["Host"], url.path, e["Id"], "".join("<d:%s>%s</d:%s>" % (k, escape(str(v)), k) for k, v in e.items()))
                       for e in entries)
        body = ('<feed xmlns="http://www.w3.org/2005/Atom" xmlns:d="http://schemas.microsoft.com/ado/2007/08/dataservices"'
                ' xmlns:m="http://schemas.microsoft.com/ado/2007/08/dataservices/metadata">' + feed + "</feed>").encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/atom+xml;charset=utf-8")
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", 8081), Handler).serve_forever()
