#!/usr/bin/env python3
# Stand-in for SAPatch's online service (the server that lists mods and patch files).
# Serves sadowngrade.xml ({base} -> http://127.0.0.1:PORT, re-read per request),
# /downgraded, and zips built in memory from mods/<name>/ and patches/.
import argparse, io, os, sys, zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
MODS, PATCHES = os.path.join(HERE, "mods"), os.path.join(HERE, "patches")


def files_under(root):
    """(full path, path relative to root with '/') for every file, sorted."""
    out = []
    for d, dirs, names in os.walk(root):
        dirs.sort()
        for n in sorted(names):
            full = os.path.join(d, n)
            out.append((full, os.path.relpath(full, root).replace(os.sep, "/")))
    return out


def make_zip(entries):
    """entries: (full path, name in zip). An empty list still gives a valid zip."""
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
        for full, arc in entries:
            z.write(full, arc)
    return buf.getvalue()


def patch_entries(part):
    ents = [(f, "patches/" + r) for f, r in files_under(PATCHES)]
    if part == 1:
        return [e for e in ents if e[1] == "patches/VERSION"]
    if part == 2:
        return [e for e in ents if e[1] != "patches/VERSION"]
    return ents


class Handler(BaseHTTPRequestHandler):
    def send(self, code, body, ctype="text/plain; charset=utf-8"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        path = self.path.split("?", 1)[0]
        zipped = "application/zip"
        if path in ("/sadowngrade.xml", "/alt/sadowngrade.xml"):
            with open(os.path.join(HERE, "sadowngrade.xml"), encoding="utf-8") as f:
                base = "http://127.0.0.1:%d" % self.server.server_port
                body = f.read().replace("{base}", base).encode("utf-8")
            return self.send(200, body, "text/xml; charset=utf-8")
        if path == "/downgraded":
            return self.send(200, b"OK\n")
        if path == "/patches.zip":
            return self.send(200, make_zip(patch_entries(0)), zipped)
        if path == "/patches.part1.zip":
            return self.send(200, make_zip(patch_entries(1)), zipped)
        if path == "/patches.part2.zip":
            return self.send(200, make_zip(patch_entries(2)), zipped)
        if path.startswith("/mods/") and path.endswith(".zip"):
            name = path[len("/mods/"):-len(".zip")]
            folder = os.path.join(MODS, name)
            if name and not set("/\\:") & set(name) and name not in (".", "..") and os.path.isdir(folder):
                return self.send(200, make_zip(files_under(folder)), zipped)
        self.send(404, b"Not found\n")

    def log_message(self, fmt, *args):
        sys.stderr.write("[onlineservice] %s %s\n" % (self.address_string(), fmt % args))


def main():
    ap = argparse.ArgumentParser(description="Stand-in for SAPatch's online service.")
    ap.add_argument("--port", type=int, default=18734)
    port = ap.parse_args().port
    srv = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    sys.stderr.write("[onlineservice] http://127.0.0.1:%d/sadowngrade.xml\n" % port)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
