#!/usr/bin/env python3
"""Stand-in for the maker's sjFile web server, which cannot be had here.

Serves on 127.0.0.1, port from the first argument (default 3000), the calls that setup and
ZalvivikLogger make under /api-sjfile/sjfile/, with clients read from clients.txt
(one 'GUID,Client name' a line), and the update files of update/ under /update/.
Installs and log entries are appended to installs.log and sjfile.log in its current folder.
"""
import http.server, json, os, re, sys, urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))
API = '/api-sjfile/sjfile/'


def load_clients():
    clients = {}
    with open(os.path.join(HERE, 'clients.txt')) as f:
        for line in f:
            guid, _, name = line.strip().partition(',')
            if guid:
                clients[guid.upper()] = name
    return clients


def find_client(key):
    """(GUID, name) of the client whose GUID is key, or starts with key (6 or more hex digits), if only one matches."""
    key = key.upper()
    if not re.fullmatch(r'[0-9A-F][0-9A-F-]{5,}', key):
        return None
    found = [client for client in load_clients().items() if client[0].startswith(key)]
    return found[0] if len(found) == 1 else None


class Handler(http.server.BaseHTTPRequestHandler):
    def reply(self, status, text='', ctype='text/plain; charset=utf-8'):
        body = text if isinstance(text, bytes) else text.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        if self.command != 'HEAD':
            self.wfile.write(body)

    def route(self):
        url = urllib.parse.urlsplit(self.path)
        if url.path.startswith('/update/') and self.command == 'GET':
            path = os.path.join(HERE, 'update', os.path.basename(url.path))
            if not os.path.isfile(path):
                return self.reply(404, 'no such file')
            with open(path, 'rb') as f:
                return self.reply(200, f.read(), 'application/octet-stream')
        if not url.path.startswith(API):
            return self.reply(404, 'not found')
        parts = url.path[len(API):].split('/')
        client = find_client(parts[0])
        if client is None:
            return self.reply(404, 'unknown client')
        guid = client[0]
        if parts[1:] == ['validate'] and self.command == 'GET':
            machine = urllib.parse.parse_qs(url.query).get('install')
            if machine:
                with open('installs.log', 'a') as f:
                    f.write('%s %s\n' % (guid, machine[0]))
            return self.reply(200, '%s,%s' % client)
        if parts[1:] == ['updateurl'] and self.command == 'GET':
            return self.reply(200, 'http://%s/update/' % self.headers.get('Host'))
        if len(parts) == 3 and parts[1] == 'log' and self.command == 'PUT':
            entry = json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))) or b'{}')
            with open('sjfile.log', 'a') as f:
                f.write('%s %s %s %s/%s\n' % (guid, parts[2], entry.get('message'), entry.get('nrows'), entry.get('execTime')))
            return self.reply(200, 'logged')
        return self.reply(404, 'not found')

    do_GET = do_PUT = do_HEAD = route


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 3000
    server = http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler)
    print('sjfile stand-in on http://127.0.0.1:%d%s' % (port, API), flush=True)
    server.serve_forever()
