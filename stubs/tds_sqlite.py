#!/usr/bin/env python3
"""Stand-in for SQL Server, not the real server: a small TDS 7.4 listener for Mono's
System.Data.SqlClient that hands every statement it receives, with its parameters, to one
SQLite database shared by all connections. It speaks what the site sends: PRELOGIN, LOGIN7
(no password check), SQL batches and sp_executesql RPCs with NVARCHAR and INT parameters.

usage: tds_sqlite.py PORT DBFILE [SQLFILE ...]   (each SQLFILE is run once at start)"""
import socketserver
import sqlite3
import struct
import sys
import threading

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
PACKET = 4096
LOCK = threading.Lock()
DB = None


def b_varchar(text):
    data = text.encode('utf-16-le')
    return bytes([len(data) // 2]) + data


def token(kind, body):
    return bytes([kind]) + struct.pack('<H', len(body)) + body


def done(kind, status, count=0):
    return bytes([kind]) + struct.pack('<HHQ', status, 0xC1, count)


def prelogin():
    # VERSION and ENCRYPTION = 0x02 (not supported), so the client stays on plain TCP
    return struct.pack('>BHHBHHB', 0, 11, 6, 1, 17, 1, 0xFF) + bytes([14, 0, 0, 0, 0, 0]) + b'\x02'


def login():
    return (token(0xE3, bytes([7, 5]) + COLLATION + b'\x00')
            + token(0xAD, b'\x01' + bytes([0x74, 0, 0, 4]) + b_varchar('SQL Server stand-in') + bytes([14, 0, 0, 0]))
            + done(0xFD, 0))


def error(text):
    data = text.encode('utf-16-le')
    body = (struct.pack('<iBBH', 50000, 1, 16, len(data) // 2) + data
            + b_varchar('') + b_varchar('') + struct.pack('<i', 1))
    return token(0xAA, body)


def results(cur, rows):
    kinds = []
    for i in range(len(cur.description)):
        values = [row[i] for row in rows if row[i] is not None]
        if values and all(type(v) is int for v in values):
            kinds.append('int')
        elif values and all(type(v) in (int, float) for v in values):
            kinds.append('float')
        else:
            kinds.append('text')
    out = b'\x81' + struct.pack('<H', len(kinds))
    types = {'int': b'\x26\x08', 'float': b'\x6d\x08', 'text': b'\xe7' + struct.pack('<H', 8000) + COLLATION}
    for column, kind in zip(cur.description, kinds):
        out += struct.pack('<IH', 0, 1) + types[kind] + b_varchar(column[0])
    for row in rows:
        out += b'\xd1'
        for value, kind in zip(row, kinds):
            if value is None:
                out += b'\xff\xff' if kind == 'text' else b'\x00'
            elif kind == 'int':
                out += b'\x08' + struct.pack('<q', value)
            elif kind == 'float':
                out += b'\x08' + struct.pack('<d', value)
            else:
                data = str(value).encode('utf-16-le')
                out += struct.pack('<H', len(data)) + data
    return out


def run(sql, params, rpc):
    with LOCK:
        try:
            cur = DB.execute(sql, params)
            rows = cur.fetchall()
        except (sqlite3.Error, ValueError) as ex:
            return error(str(ex)) + done(0xFE if rpc else 0xFD, 0x02)
    out = results(cur, rows) if cur.description else b''
    count = len(rows) if cur.description else max(cur.rowcount, 0)
    if rpc:
        return out + done(0xFF, 0x11, count) + done(0xFE, 0)
    return out + done(0xFD, 0x10, count)


def rpc_call(data):
    pos = struct.unpack_from('<I', data)[0]
    if struct.unpack_from('<HH', data, pos) != (0xFFFF, 10):
        return error('only sp_executesql is served') + done(0xFE, 0x02)
    pos += 6
    values = []
    while pos < len(data):
        name = data[pos + 1:pos + 1 + data[pos] * 2].decode('utf-16-le')
        pos += 1 + data[pos] * 2 + 1
        kind = data[pos]
        if kind == 0x26:
            size = data[pos + 2]
            value = int.from_bytes(data[pos + 3:pos + 3 + size], 'little', signed=True) if size else None
            pos += 3 + size
        elif kind == 0xE7 and struct.unpack_from('<H', data, pos + 1)[0] == 0xFFFF:
            total = struct.unpack_from('<Q', data, pos + 8)[0]
            pos += 16
            value = None
            if total != 0xFFFFFFFFFFFFFFFF:
                value = b''
                size = struct.unpack_from('<I', data, pos)[0]
                while size:
                    value += data[pos + 4:pos + 4 + size]
                    pos += 4 + size
                    size = struct.unpack_from('<I', data, pos)[0]
                pos += 4
                value = value.decode('utf-16-le')
        elif kind == 0xE7:
            size = struct.unpack_from('<H', data, pos + 8)[0]
            value = None if size == 0xFFFF else data[pos + 10:pos + 10 + size].decode('utf-16-le')
            pos += 10 + (0 if size == 0xFFFF else size)
        else:
            return error('parameter type 0x%02x is not served' % kind) + done(0xFE, 0x02)
        values.append((name, value))
    params = {name.lstrip('@'): value for name, value in values[2:]}
    return run(values[0][1], params, True)


class Handler(socketserver.BaseRequestHandler):
    def read(self, size):
        data = b''
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                raise EOFError
            data += chunk
        return data

    def message(self):
        data = b''
        while True:
            kind, status, length = struct.unpack('>BBH', self.read(8)[:4])
            data += self.read(length - 8)
            if status & 0x01:
                return kind, data

    def handle(self):
        try:
            while True:
                kind, data = self.message()
                if kind == 0x12:
                    reply = prelogin()
                elif kind == 0x10:
                    reply = login()
                elif kind == 0x01:
                    start = struct.unpack_from('<I', data)[0]
                    reply = run(data[start:].decode('utf-16-le'), {}, False)
                elif kind == 0x03:
                    reply = rpc_call(data)
                else:
                    reply = done(0xFD, 0x20)
                step = PACKET - 8
                chunks = [reply[i:i + step] for i in range(0, len(reply), step)]
                for n, chunk in enumerate(chunks):
                    last = 1 if n == len(chunks) - 1 else 0
                    self.request.sendall(struct.pack('>BBHHBB', 4, last, len(chunk) + 8, 0, (n + 1) % 256, 0) + chunk)
        except EOFError:
            pass


def main():
    global DB
    DB = sqlite3.connect(sys.argv[2], check_same_thread=False, isolation_level=None)
    for path in sys.argv[3:]:
        with open(path) as f:
            DB.executescript(f.read())
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    server = socketserver.ThreadingTCPServer(('127.0.0.1', int(sys.argv[1])), Handler)
    print('SQL Server stand-in on 127.0.0.1:%s, database %s' % (sys.argv[1], sys.argv[2]), flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
