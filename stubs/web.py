#!/usr/bin/env python3
"""Stand-in for the program's web server: serves the files of stubs/web by the request's path,
whatever host the request names, so it can be given to the program as http_proxy.
Usage: web.py PORT"""
import functools, http.server, os, sys, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


folder = os.path.join(os.path.dirname(os.path.abspath(__file__)), "web")
http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])),
                                functools.partial(Handler, directory=folder)).serve_forever()
