#!/usr/bin/env python3
"""Stand-in for SQL Server, which no registry here serves: a small TDS 7.4 listener on 127.0.0.1 that
keeps its tables in an SQLite file.

It takes what the attendance window's System.Data.SqlClient sends: PRELOGIN (answered without
encryption), LOGIN7 (any login is let in: sign-in is not rebuilt), SQL batches, and RPCs of
sp_executesql with nvarchar and image parameters. Each statement goes to SQLite as it is, with its
parameters, and its rows come back as int, nvarchar(max) and varbinary(max) columns.

Usage: python3 stubs/sqlserver.py DATABASE.db [PORT]
A new DATABASE.db gets the tables of src/Emp_Attendence.sql. PORT is 1433 unless told otherwise.
"""
import os
import socket
import sqlite3
import struct
import sys
import threading

SCHEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "src", "Emp_Attendence.sql")
COLLATION = b"\x09\x04\xd0\x00\x34"
NULL = 0xFFFFFFFFFFFFFFFF


def varchar(text, size="B"):
    """B_VARCHAR (or US_VARCHAR with size "H"): the length in characters, then UTF-16LE."""
    return struct.pack("<" + size, len(text)) + text.encode("utf-16-le")


def token(kind, body):
    return struct.pack("<BH", kind, len(body)) + body


def done(kind, status, count):
    return struct.pack("<BHHQ", kind, status, 0, count)


def plp(value):
    """A value of a (max) column: the total length, one chunk and the terminator."""
    if value is None:
        return struct.pack("<Q", NULL)
    chunk = struct.pack("<I", len(value)) + value if value else b""
    return struct.pack("<Q", len(value)) + chunk + struct.pack("<I", 0)


def read_plp(data, at):
    total = struct.unpack_from("<Q", data, at)[0]
    at += 8
    if total == NULL:
        return None, at
    value = b""
    while True:
        size = struct.unpack_from("<I", data, at)[0]
        at += 4
        if size == 0:
            return value, at
        value += data[at:at + size]
        at += size


def read_param(data, at):
    """One RPC parameter's TYPE_INFO and value: nvarchar or image."""
    kind = data[at]
    if kind == 0xE7:
        size = struct.unpack_from("<H", data, at + 1)[0]
        at += 8
        if size == 0xFFFF:
            value, at = read_plp(data, at)
        else:
            length = struct.unpack_from("<H", data, at)[0]
            value = None if length == 0xFFFF else data[at + 2:at + 2 + length]
            at += 2 + (0 if value is None else length)
        return (None if value is None else value.decode("utf-16-le")), at
    if kind == 0x22:
        length = struct.unpack_from("<i", data, at + 5)[0]
        at += 9
        if length < 0:
            return None, at
        return data[at:at + length], at + length
    raise ValueError("parameter type 0x%02X is not taken" % kind)


def read_rpc(data):
    """sp_executesql's statement, and its parameters by name without the @."""
    at = struct.unpack_from("<I", data, 0)[0]
    name = struct.unpack_from("<H", data, at)[0]
    at += 2 + (2 if name == 0xFFFF else 2 * name) + 2
    values = []
    while at < len(data):
        name = data[at + 1:at + 1 + 2 * data[at]].decode("utf-16-le")
        value, at = read_param(data, at + 2 + 2 * data[at])
        values.append((name, value))
    return values[0][1], {name.lstrip("@"): value for name, value in values[2:]}


def columns(cursor, rows):
    """COLMETADATA after the values' types, and the encoder of each column's values."""
    meta, encoders = struct.pack("<H", len(cursor.description)), []
    for i, column in enumerate(cursor.description):
        kinds = {type(row[i]) for row in rows if row[i] is not None}
        if bytes in kinds:
            meta += struct.pack("<IHBH", 0, 1, 0xA5, 0xFFFF)
            encoders.append(lambda v: plp(v if v is None or isinstance(v, bytes) else str(v).encode()))
        elif kinds and kinds <= {int}:
            wide = any(not -2 ** 31 <= row[i] < 2 ** 31 for row in rows if row[i] is not None)
            size = 8 if wide else 4
            meta += struct.pack("<IHBB", 0, 1, 0x26, size)
            encoders.append(lambda v, size=size: b"\x00" if v is None else struct.pack(
                "<Bq" if size == 8 else "<Bi", size, v))
        else:
            meta += struct.pack("<IHBH", 0, 1, 0xE7, 0xFFFF) + COLLATION
            encoders.append(lambda v: plp(None if v is None else str(v).encode("utf-16-le")))
        meta += varchar(column[0])
    return b"\x81" + meta, encoders


class Session:
    def __init__(self, sock, database):
        self.sock = sock
        self.db = sqlite3.connect(database, isolation_level=None, check_same_thread=False)
        self.size = 4096

    def receive(self, count):
        data = b""
        while len(data) < count:
            part = self.sock.recv(count - len(data))
            if not part:
                raise EOFError
            data += part
        return data

    def read(self):
        """One message, joined from its packets."""
        data = b""
        while True:
            kind, status, length = struct.unpack(">BBH", self.receive(8)[:4])
            data += self.receive(length - 8)
            if status & 1:
                return kind, data

    def send(self, data):
        """The reply, split into packets no larger than the size agreed at sign-in."""
        step = self.size - 8
        for number, at in enumerate(range(0, len(data), step), 1):
            part = data[at:at + step]
            last = 1 if at + step >= len(data) else 0
            self.sock.sendall(struct.pack(">BBHHBB", 4, last, len(part) + 8, 0, number % 256, 0) + part)

    def prelogin(self):
        options = [(0, b"\x0c\x00\x00\x00\x00\x00"), (1, b"\x02"), (2, b"\x00"), (4, b"\x00")]
        head, body = b"", b""
        for option, value in options:
            head += struct.pack(">BHH", option, 5 * len(options) + 1 + len(body), len(value))
            body += value
        return head + b"\xff" + body

    def login(self, data):
        size = struct.unpack_from("<I", data, 8)[0]
        at, length = struct.unpack_from("<HH", data, 68)
        database = data[at:at + 2 * length].decode("utf-16-le") or "master"
        ack = b"\x01\x74\x00\x00\x04" + varchar("SQL Server stand-in") + b"\x0c\x00\x00\x00"
        reply = (token(0xE3, b"\x01" + varchar(database) + varchar("master"))
                 + token(0xE3, b"\x07\x05" + COLLATION + b"\x00")
                 + token(0xE3, b"\x04" + varchar(str(size)) + varchar(str(self.size)))
                 + token(0xAD, ack) + done(0xFD, 0, 0))
        self.send(reply)
        self.size = size

    def execute(self, data, rpc):
        try:
            if rpc:
                sql, params = read_rpc(data)
            else:
                sql, params = data[struct.unpack_from("<I", data, 0)[0]:].decode("utf-16-le"), {}
            cursor = self.db.execute(sql, params)
            rows = cursor.fetchall()
        except (sqlite3.Error, ValueError) as e:
            body = struct.pack("<iBB", 50000, 1, 16) + varchar(str(e), "H") + varchar("") + varchar("")
            reply = token(0xAA, body + struct.pack("<i", 1))
            status, count = 2, 0
        else:
            reply, status, count = b"", 0x10, max(cursor.rowcount, 0)
            if cursor.description:
                meta, encoders = columns(cursor, rows)
                reply += meta
                for row in rows:
                    reply += b"\xd1" + b"".join(encode(value) for encode, value in zip(encoders, row))
                count = len(rows)
        if rpc:
            return reply + b"\x79" + struct.pack("<i", 0) + done(0xFE, status, count)
        return reply + done(0xFD, status, count)

    def serve(self):
        try:
            while True:
                kind, data = self.read()
                if kind == 0x12:
                    self.send(self.prelogin())
                elif kind == 0x10:
                    self.login(data)
                elif kind in (0x01, 0x03):
                    self.send(self.execute(data, kind == 0x03))
        except (EOFError, OSError):
            pass
        finally:
            self.sock.close()
            self.db.close()


def main():
    database = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 1433
    if not os.path.exists(database):
        db = sqlite3.connect(database)
        with open(SCHEMA) as schema:
            db.executescript(schema.read())
        db.close()
    server = socket.create_server(("127.0.0.1", port))
    while True:
        sock, _ = server.accept()
        threading.Thread(target=Session(sock, database).serve, daemon=True).start()


if __name__ == "__main__":
    main()
