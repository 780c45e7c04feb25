#!/usr/bin/env python3
"""Stand-in for the download and update server that the program names (and for the
connectivity check it makes first), which can't be had here. The program reaches it as an
HTTP proxy (http_proxy=http://127.0.0.1:PORT), so whatever host a request names, the answer is
the file at the request's URL path (URL-decoded) in the served folder, or 404.

The served folder is site/ (or --root), read at start, in which every folder named *.zip or
*.iwd is served as a zip file of that name holding its contents (inner ones packed first).

    python3 fileserver.py [--port 8089] [--root DIR]
"""
import argparse, http.server, io, os, sys, urllib.parse, zipfile

PACKED = (".zip", ".iwd")


def read(folder):
    """Returns {relative path: bytes} of the folder, with *.zip / *.iwd folders packed."""
    files = {}
    for name in sorted(os.listdir(folder)):
        path = os.path.join(folder, name)
        if os.path.isdir(path):
            inner = read(path)
            if name.endswith(PACKED):
                data = io.BytesIO()
                with zipfile.ZipFile(data, "w", zipfile.ZIP_DEFLATED) as zf:
                    for rel, content in inner.items():
                        zf.writestr(rel, content)
                files[name] = data.getvalue()
            else:
                files.update({name + "/" + rel: content for rel, content in inner.items()})
        else:
            with open(path, "rb") as f:
                files[name] = f.read()
    return files


def handler(files):
    folders = {p.rsplit("/", 1)[0] + "/" for p in files if "/" in p} | {""}

    class Handler(http.server.BaseHTTPRequestHandler):
        def do_GET(self):
            # A proxy request names the whole URL: keep only its path.
            path = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path).lstrip("/")
            if path in files:
                body, kind = files[path], "application/octet-stream"
            elif path in folders:
                body, kind = "\n".join(sorted(files)).encode(), "text/plain"
            else:
                self.send_error(404)
                return
            self.send_response(200)
            self.send_header("Content-Type", kind)
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def log_message(self, fmt, *args):
            sys.stderr.write("fileserver: " + (fmt % args) + "\n")

    return Handler


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8089)
    parser.add_argument("--root", default=os.path.join(here, "site"))
    args = parser.parse_args()
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), handler(read(args.root)))
    print("fileserver: serving %s on 127.0.0.1:%d" % (args.root, args.port), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
