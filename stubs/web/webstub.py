# Stand-in for the web services the ArcTiler plug-in calls (tile servers, AMap geocoding,
# the update check at updates.example, the IP lookup of the usage report). It is NOT a real
# one: an HTTP proxy on 127.0.0.1 that answers every request itself, offline. The plug-in
# reaches it through http_proxy=http://127.0.0.1:8118 (Mono's HttpWebRequest then sends
# absolute-URI requests). Start: python3 stubs/web/webstub.py [port]
import json, os, re, struct, sys, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))
GAZETTEER = os.path.join(HERE, 'gazetteer.tsv')
VERSIONS = os.environ.get('WEBSTUB_VERSIONS', os.path.join(HERE, 'versions.tsv'))


def read_tsv(path):
    with open(path, encoding='utf-8') as f:
        return [l.rstrip('\r\n').split('\t') for l in f if l.strip() and not l.startswith('#')]


def png(width, height, rows):
    """rows: list of bytes, width*3 RGB bytes each."""
    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    raw = b''.join(b'\x00' + r for r in rows)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', width, height, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw, 6)) + chunk(b'IEND', b''))


def tile_png(z, x, y):
    """256x256 tile: a colour from z/x/y, a dark border, and three bar rows showing the bits
    of z, x and y (low 16 bits), so that different tiles always differ."""
    h = zlib.crc32(('%d/%d/%d' % (z, x, y)).encode())
    bg = bytes((96 + (h & 127), 96 + ((h >> 8) & 127), 96 + ((h >> 16) & 127)))
    dark, light = b'\x20\x20\x20', b'\xf0\xf0\xf0'
    plain = dark * 2 + bg * 252 + dark * 2
    rows = [dark * 256] * 2
    for r in range(2, 254):
        band = (r - 40) // 24
        if 0 <= band < 3 and (r - 40) % 24 < 16:   # bars at rows 40-55, 64-79, 88-103
            v = (z, x, y)[band] & 0xFFFF
            cells = b''.join((light if v >> (15 - i) & 1 else dark) * 13 + bg * 2 for i in range(16))
            rows.append(dark * 2 + bg * 6 + cells + bg * 6 + dark * 2)   # 2+6+16*15+6+2 = 256 px
        else:
            rows.append(plain)
    return png(256, 256, rows + [dark * 256] * 2)


def tile_coords(path, query):
    """(z, x, y) from the URL, or None."""
    params = {}
    for k, v in re.findall(r'[?&;/]([A-Za-z]+)=(-?\d+)(?=$|[&;/#?])', path + '?' + query):
        k = k.lower()
        k = {'tilecol': 'x', 'tilerow': 'y', 'l': 'z', 'zoom': 'z', 'level': 'z', 'tilematrix': 'z'}.get(k, k)
        params.setdefault(k, int(v))
    if all(k in params for k in 'xyz'):
        return params['z'], params['x'], params['y']
    ints = [int(s.split('.')[0]) for s in path.split('/') if re.fullmatch(r'-?\d+(\.\w+)?', s)]
    if len(ints) >= 3:
        return tuple(ints[-3:])
    m = re.search(r'/[a-z]([0-3]+)(?:\.\w+)?$', path) or re.search(r'(?:^|&)quadkey=([0-3]+)', query, re.I)
    if m:
        z, x, y = len(m.group(1)), 0, 0
        for i, d in enumerate(m.group(1)):
            bit = 1 << (z - i - 1)
            x |= bit if int(d) & 1 else 0
            y |= bit if int(d) & 2 else 0
        return z, x, y
    return None


def geocode(address):
    """AMap /v3/geocode/geo reply; GeocodingTool.AMapGeo reads geocodes[0].formatted_address
    and geocodes[0].location ("lng,lat"); an empty geocodes array is "not found"."""
    best = None
    for names, lon, lat, formatted in read_tsv(GAZETTEER):
        names = names.split('|')
        if address in names or address == formatted:
            best = (999, lon, lat, formatted)
            break
        for n in names:
            if (n in address or address in n) and (best is None or len(n) > best[0]):
                best = (len(n), lon, lat, formatted)
    reply = {'status': '1', 'info': 'OK', 'infocode': '10000', 'count': '0', 'geocodes': []}
    if address and best:
        reply['count'] = '1'
        reply['geocodes'] = [{'formatted_address': best[3], 'location': '%s,%s' % (best[1], best[2])}]
    return json.dumps(reply, ensure_ascii=False)


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def reply(self, status, body=b'', ctype=None, note=''):
        if isinstance(body, str):
            body = body.encode('utf-8')
        self.send_response(status)
        if ctype:
            self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        if self.close_connection:
            self.send_header('Connection', 'close')
        self.end_headers()
        if self.command != 'HEAD':
            self.wfile.write(body)
        sys.stderr.write('%s %s %s -> %d %s\n' % (self.client_address[0], self.command, self.path, status, note))

    def log_request(self, *args):   # one line per request is written by reply()
        pass

    def do_CONNECT(self):
        self.close_connection = True
        self.reply(403, 'webstub: https (CONNECT) is refused\n', 'text/plain', 'https refused')

    def do_GET(self):
        length = int(self.headers.get('Content-Length') or 0)
        if length:
            self.rfile.read(length)
        u = urlsplit(self.path)
        host = (u.hostname or self.headers.get('Host', '').split(':')[0]).lower()
        path, query = u.path or '/', u.query
        q = {k: v[0] for k, v in parse_qs(query, keep_blank_values=True).items()}
        if host == 'updates.example':
            if path.lower().endswith('/version'):
                answers = {r[0]: r[1] for r in read_tsv(VERSIONS) if len(r) >= 2}
                body = answers.get(q.get('software', ''), 'False')
                return self.reply(200, body, 'text/plain; charset=utf-8', 'update check: ' + body)
            return self.reply(200, '<html><body>Stand-in download page for %s</body></html>'
                              % q.get('software', '?'), 'text/html; charset=utf-8', 'update page')
        if path.endswith('/cityjson'):
            ip = self.client_address[0]
            body = '/* webstub: stand-in IP lookup */\n// strIP =    %s // the caller\'s address\n' % ip
            return self.reply(200, body, 'application/javascript; charset=gb2312', 'ip lookup: ' + ip)
        if 'address' in q:
            return self.reply(200, geocode(q['address'].strip()), 'application/json;charset=UTF-8',
                              'geocode: ' + q['address'])
        zxy = tile_coords(path, query)
        if zxy and 0 <= zxy[0] <= 30:
            return self.reply(200, tile_png(*zxy), None, 'tile z=%d x=%d y=%d' % zxy)
        self.reply(404, 'webstub: nothing here\n', 'text/plain', 'not recognised')

    do_POST = do_HEAD = do_GET


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8118
    ThreadingHTTPServer.request_queue_size = 128   # the plug-in fetches up to 25 tiles at once
    server = ThreadingHTTPServer(('127.0.0.1', port), Handler)
    server.daemon_threads = True
    sys.stderr.write('webstub: stand-in web services on http://127.0.0.1:%d (use as http_proxy)\n' % port)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
