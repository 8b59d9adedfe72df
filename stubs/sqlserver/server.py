#!/usr/bin/env python3
"""SQL Server stand-in: not SQL Server, a small server for running the program and its tests here.

It speaks as much of the TDS protocol (7.2 and later) as System.Data.SqlClient needs:
PRELOGIN (no encryption), LOGIN7 (any SQL login; the database is the login's Initial Catalog),
SQL batches, and RPC requests (sp_executesql, or a stored procedure called by name).
Each database is an SQLite file in the data folder, made from seed/<database>.sql the first
time it is opened; statements run there as they are (SQLite reads [names] and @parameters).
INFORMATION_SCHEMA.COLUMNS is worked out from the tables' declared SQL Server types.
A stored procedure is a row of the table __procedures (name, body): its body runs with the
call's @parameters bound by name.

    python3 server.py --port 14330 --data DIR
"""
import argparse
import datetime
import decimal
import os
import re
import socketserver
import sqlite3
import struct
import uuid

SEED_DIR = os.path.join(os.path.dirname(os.path.abspath(__file__)), "seed")

# SQL_Latin1_General_CP1_CI_AS
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])


class Int32(int):
    """A value of an int column: sent back as a 4-byte integer."""


def _text(b):
    return b.decode("utf-8")


for names, convert in (
        (("int", "smallint", "tinyint"), lambda b: Int32(int(b))),
        (("bigint",), int),
        (("bit",), lambda b: bool(int(b))),
        (("decimal", "numeric", "money", "smallmoney"), lambda b: decimal.Decimal(_text(b))),
        (("float", "real"), float),
        (("datetime", "smalldatetime", "datetime2"), lambda b: datetime.datetime.fromisoformat(_text(b))),
        (("date",), lambda b: datetime.date.fromisoformat(_text(b))),
        (("uniqueidentifier",), lambda b: uuid.UUID(_text(b)))):
    for name in names:
        sqlite3.register_converter(name, convert)
sqlite3.register_adapter(decimal.Decimal, str)
sqlite3.register_adapter(datetime.datetime, lambda d: d.isoformat(" "))
sqlite3.register_adapter(datetime.date, lambda d: d.isoformat())
sqlite3.register_adapter(uuid.UUID, lambda u: str(u).upper())


class SqlError(Exception):
    def __init__(self, number, message):
        Exception.__init__(self, message)
        self.number = number


# ---- the database side ------------------------------------------------------------------

TYPE_PATTERN = re.compile(r"^\s*([A-Za-z]+)\s*(?:\(\s*(-?\d+)\s*(?:,\s*\d+\s*)?\))?", re.I)
LENGTH_TYPES = ("char", "varchar", "nchar", "nvarchar", "binary", "varbinary")
LONG_LENGTHS = {"text": 2147483647, "image": 2147483647, "ntext": 1073741823}


def open_database(data_dir, name):
    path = os.path.join(data_dir, name + ".sqlite")
    seed = os.path.join(SEED_DIR, name + ".sql")
    if not os.path.exists(path):
        if not os.path.exists(seed):
            raise SqlError(4060, 'Cannot open database "%s" requested by the login. The login failed.' % name)
        with sqlite3.connect(path) as db, open(seed, encoding="utf-8") as f:
            db.executescript(to_sqlite(f.read()))
    db = sqlite3.connect(path, detect_types=sqlite3.PARSE_DECLTYPES, isolation_level=None,
                         timeout=10, check_same_thread=False)
    db.execute("ATTACH ':memory:' AS INFORMATION_SCHEMA")
    db.execute("CREATE TABLE INFORMATION_SCHEMA.COLUMNS (TABLE_NAME nvarchar, COLUMN_NAME nvarchar, "
               "ORDINAL_POSITION int, DATA_TYPE nvarchar, CHARACTER_MAXIMUM_LENGTH int, IS_NULLABLE nvarchar)")
    return db


def refresh_information_schema(db):
    db.execute("DELETE FROM INFORMATION_SCHEMA.COLUMNS")
    tables = [r[0] for r in db.execute(
        "SELECT name FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'")]
    for table in tables:
        for cid, column, declared, notnull, _, _ in db.execute("PRAGMA main.table_info(%s)" % quote(table)).fetchall():
            m = TYPE_PATTERN.match(declared or "")
            data_type = m.group(1).lower() if m else "sql_variant"
            length = None
            if data_type in LENGTH_TYPES:
                length = int(m.group(2) or 1)
            length = LONG_LENGTHS.get(data_type, length)
            db.execute("INSERT INTO INFORMATION_SCHEMA.COLUMNS VALUES (?, ?, ?, ?, ?, ?)",
                       (table, column, cid + 1, data_type, length, "NO" if notnull else "YES"))


def to_sqlite(sql):
    """SQLite takes a type's size only as a number: "(max)" is kept as -1, the length
    INFORMATION_SCHEMA gives it."""
    return re.sub(r"\(\s*max\s*\)", "(-1)", sql, flags=re.I)


def quote(name):
    return "[" + name.replace("]", "]]") + "]"


def split_statements(sql):
    """Cuts a batch at each ';' that ends a whole statement (not one inside a literal)."""
    statements, start = [], 0
    for end in (i + 1 for i, c in enumerate(sql) if c == ";"):
        if sqlite3.complete_statement(sql[start:end]):
            statements.append(sql[start:end])
            start = end
    statements.append(sql[start:])
    return [s.strip().rstrip(";").strip() for s in statements if s.strip().rstrip(";").strip()]


def run(db, sql, params):
    """Runs each statement; yields (columns, rows) for a result set, or (None, rowcount)."""
    for statement in split_statements(to_sqlite(sql)):
        if re.match(r"^(SET|USE)\b", statement, re.I):
            continue
        if "INFORMATION_SCHEMA" in statement.upper():
            refresh_information_schema(db)
        try:
            cursor = db.execute(statement, params)
            if cursor.description is None:
                yield None, max(cursor.rowcount, 0)
            else:
                yield [d[0] for d in cursor.description], cursor.fetchall()
        except sqlite3.Error as e:
            raise SqlError(208 if "no such table" in str(e) else 50000, str(e))


def run_procedure(db, name, params):
    try:
        row = db.execute("SELECT body FROM __procedures WHERE name = ? COLLATE NOCASE", (name,)).fetchone()
    except sqlite3.Error:  # a database without procedures
        row = None
    if row is None:
        raise SqlError(2812, "Could not find stored procedure '%s'." % name)
    return run(db, row[0], params)


# ---- reading what the client sends ------------------------------------------------------

class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, n):
        b = self.data[self.pos:self.pos + n]
        if len(b) < n:
            raise SqlError(50000, "Request ends too early")
        self.pos += n
        return b

    def unpack(self, fmt):
        return struct.unpack("<" + fmt, self.take(struct.calcsize("<" + fmt)))[0]

    def b_varchar(self):
        return self.take(self.unpack("B") * 2).decode("utf-16-le")

    def plp(self):
        total = self.unpack("Q")
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        chunks = []
        while True:
            n = self.unpack("I")
            if n == 0:
                return b"".join(chunks)
            chunks.append(self.take(n))


def read_value(r):
    """Reads one RPC parameter's TYPE_INFO and value; returns the value as a Python object."""
    t = r.unpack("B")
    fixed = {0x30: "B", 0x32: "B", 0x34: "h", 0x38: "i", 0x7F: "q", 0x3B: "f", 0x3E: "d"}
    if t == 0x1F:
        return None
    if t in fixed:
        value = r.unpack(fixed[t])
        return bool(value) if t == 0x32 else value
    if t == 0x3D:
        return datetime_value(r.take(8))
    if t in (0x26, 0x68, 0x6D, 0x6F, 0x24):  # INTN, BITN, FLTN, DATETIMN, GUID
        r.unpack("B")
        n = r.unpack("B")
        if n == 0:
            return None
        b = r.take(n)
        if t == 0x26:
            return int.from_bytes(b, "little", signed=n > 1)
        if t == 0x68:
            return bool(b[0])
        if t == 0x6D:
            return struct.unpack("<f" if n == 4 else "<d", b)[0]
        if t == 0x6F:
            return datetime_value(b)
        return uuid.UUID(bytes_le=b)
    if t in (0x6A, 0x6C):  # DECIMALN, NUMERICN
        r.unpack("B")
        r.unpack("B")
        scale = r.unpack("B")
        n = r.unpack("B")
        if n == 0:
            return None
        sign = r.unpack("B")
        magnitude = int.from_bytes(r.take(n - 1), "little")
        return decimal.Decimal(magnitude if sign else -magnitude).scaleb(-scale)
    if t == 0x28:  # DATEN
        n = r.unpack("B")
        return None if n == 0 else datetime.date(1, 1, 1) + datetime.timedelta(days=int.from_bytes(r.take(3), "little"))
    if t in (0xA5, 0xAD, 0xA7, 0xAF, 0xE7, 0xEF):  # var/fixed binary, char, nchar
        max_length = r.unpack("H")
        if t not in (0xA5, 0xAD):
            r.take(5)
        if max_length == 0xFFFF:
            return decode(t, r.plp())
        n = r.unpack("H")
        return decode(t, None if n == 0xFFFF else r.take(n))
    if t in (0x22, 0x23, 0x63):  # IMAGE, TEXT, NTEXT
        r.unpack("I")
        if t != 0x22:
            r.take(5)
        n = r.unpack("I")
        return decode(t, None if n == 0xFFFFFFFF else r.take(n))
    raise SqlError(50000, "Parameter type 0x%02X is not supported by the stand-in" % t)


def decode(t, b):
    if b is None or t in (0xA5, 0xAD, 0x22):
        return b
    return b.decode("utf-16-le" if t in (0xE7, 0xEF, 0x63) else "cp1252")


def datetime_value(b):
    days, ticks = struct.unpack("<iI", b)
    return datetime.datetime(1900, 1, 1) + datetime.timedelta(days=days, milliseconds=ticks * 10 / 3)


def read_rpc(payload):
    r = Reader(payload)
    r.take(r.unpack("I") - 4)  # ALL_HEADERS
    n = r.unpack("H")
    name = r.unpack("H") if n == 0xFFFF else r.take(n * 2).decode("utf-16-le")
    r.unpack("H")  # option flags
    params = []
    while r.pos < len(payload) and r.data[r.pos] not in (0x80, 0xFF):
        pname = r.b_varchar()
        r.unpack("B")  # status flags
        params.append((pname, read_value(r)))
    return name, params


# ---- what goes back ---------------------------------------------------------------------

def b_varchar(s):
    return struct.pack("<B", len(s)) + s.encode("utf-16-le")


def us_varchar(s):
    return struct.pack("<H", len(s)) + s.encode("utf-16-le")


def env_change(kind, new, old=b"\x00"):
    body = struct.pack("<B", kind) + new + old
    return struct.pack("<BH", 0xE3, len(body)) + body


def done(token, status, count=0, command=0xC1):
    """DONE, DONEPROC or DONEINPROC; SqlClient counts affected rows only when the command is
    not a SELECT (0xC1)."""
    return struct.pack("<BHHQ", token, status, command, count)


def message(token, number, text, severity):
    body = (struct.pack("<iBB", number, 1, severity) + us_varchar(text) + b_varchar("STANDIN")
            + b_varchar("") + struct.pack("<i", 1))
    return struct.pack("<BH", token, len(body)) + body


def column_kind(values):
    kinds = set()
    for v in values:
        if v is None:
            continue
        for kind in (bool, Int32, int, float, decimal.Decimal, datetime.datetime, datetime.date, uuid.UUID, bytes, str):
            if isinstance(v, kind):
                kinds.add(kind)
                break
    return kinds.pop() if len(kinds) == 1 else str


def plp(b):
    if b is None:
        return struct.pack("<Q", 0xFFFFFFFFFFFFFFFF)
    return struct.pack("<QI", len(b), len(b)) + b + struct.pack("<I", 0) if b else struct.pack("<QI", 0, 0)


def nullable(n, pack):
    return lambda v: b"\x00" if v is None else struct.pack("<B", n) + pack(v)


def decimal_bytes(scale):
    def pack(v):
        magnitude = int(abs(v).scaleb(scale).to_integral_value())
        return struct.pack("<B", 0 if v < 0 else 1) + magnitude.to_bytes(16, "little")
    return pack


def result_set(columns, rows):
    """COLMETADATA and ROW tokens, each column typed by the Python type of its values."""
    out = [struct.pack("<BH", 0x81, len(columns))]
    writers = []
    for i, name in enumerate(columns):
        values = [row[i] for row in rows]
        kind = column_kind(values)
        if kind is bool:
            info, write = b"\x68\x01", nullable(1, lambda v: struct.pack("<B", int(v)))
        elif kind is Int32:
            info, write = b"\x26\x04", nullable(4, lambda v: struct.pack("<i", v))
        elif kind is int:
            info, write = b"\x26\x08", nullable(8, lambda v: struct.pack("<q", v))
        elif kind is float:
            info, write = b"\x6D\x08", nullable(8, lambda v: struct.pack("<d", v))
        elif kind is decimal.Decimal:
            scale = min(38, max([0] + [-v.as_tuple().exponent for v in values if v is not None]))
            info, write = struct.pack("<BBBB", 0x6A, 17, 38, scale), nullable(17, decimal_bytes(scale))
        elif kind is datetime.datetime:
            def write_datetime(v):
                delta = v - datetime.datetime(1900, 1, 1)
                ticks = round((delta.seconds + delta.microseconds / 1e6) * 300)
                return struct.pack("<iI", delta.days, ticks)
            info, write = b"\x6F\x08", nullable(8, write_datetime)
        elif kind is datetime.date:
            info, write = b"\x28", nullable(3, lambda v: (v - datetime.date(1, 1, 1)).days.to_bytes(3, "little"))
        elif kind is uuid.UUID:
            info, write = b"\x24\x10", nullable(16, lambda v: v.bytes_le)
        elif kind is bytes:
            info, write = b"\xA5\xFF\xFF", plp
        else:
            info = b"\xE7\xFF\xFF" + COLLATION
            write = lambda v: plp(None if v is None else str(v).encode("utf-16-le"))
        out.append(struct.pack("<IH", 0, 0x0001) + info + b_varchar(name))
        writers.append(write)
    for row in rows:
        out.append(b"\xD1" + b"".join(w(v) for w, v in zip(writers, row)))
    return b"".join(out)


def results(start, final_token, inner_token):
    """Tokens for the result of every statement that start() runs, then the final DONE (or
    DONEPROC); an error on the way becomes an ERROR token."""
    out = []
    try:
        for columns, rows in start():
            if columns is None:
                out.append(done(inner_token, 0x11, rows, 0xC3))
            else:
                out.append(result_set(columns, rows) + done(inner_token, 0x11, len(rows)))
    except SqlError as e:
        out.append(message(0xAA, e.number, str(e), 16))
        if final_token == 0xFE:
            out.append(struct.pack("<Bi", 0x79, -6))
        out.append(done(final_token, 0x02))
        return b"".join(out)
    if final_token == 0xFE:
        out.append(struct.pack("<Bi", 0x79, 0))
    out.append(done(final_token, 0x00))
    return b"".join(out)


# ---- one client connection --------------------------------------------------------------

class Connection(socketserver.BaseRequestHandler):
    def setup(self):
        self.packet_size = 4096
        self.db = None

    def receive(self):
        kind, payload = None, b""
        while True:
            header = self.read_exactly(8)
            if header is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            payload += self.read_exactly(length - 8) or b""
            if status & 0x01:
                return kind, payload

    def read_exactly(self, n):
        data = b""
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, payload, kind=0x04):
        size = self.packet_size - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for number, chunk in enumerate(chunks, 1):
            status = 0x01 if number == len(chunks) else 0x00
            self.request.sendall(struct.pack(">BBHHBB", kind, status, len(chunk) + 8, 0, number % 256, 0) + chunk)

    def handle(self):
        try:
            while True:
                kind, payload = self.receive()
                if kind is None:
                    return
                if kind == 0x12:
                    self.prelogin()
                elif kind == 0x10:
                    if not self.login(payload):
                        return
                elif kind == 0x01:
                    r = Reader(payload)
                    r.take(r.unpack("I") - 4)
                    sql = payload[r.pos:].decode("utf-16-le")
                    self.send(results(lambda: run(self.db, sql, {}), 0xFD, 0xFD))
                elif kind == 0x03:
                    self.rpc(payload)
                elif kind == 0x06:
                    self.send(done(0xFD, 0x20))
                else:
                    self.send(message(0xAA, 50000, "Request type 0x%02X is not supported by the stand-in" % kind, 16)
                              + done(0xFD, 0x02))
        except (ConnectionError, OSError):
            pass
        finally:
            if self.db is not None:
                self.db.close()

    def prelogin(self):
        options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
        offset = 5 * len(options) + 1
        head, body = b"", b""
        for token, value in options:
            head += struct.pack(">BHH", token, offset + len(body), len(value))
            body += value
        self.send(head + b"\xFF" + body)

    def login(self, payload):
        version, packet_size = payload[4:8], struct.unpack("<I", payload[8:12])[0]
        option_flags2 = payload[25]

        def field(offset):
            start, n = struct.unpack("<HH", payload[offset:offset + 4])
            return payload[start:start + n * 2].decode("utf-16-le")

        user, database = field(40), field(68) or "master"
        if option_flags2 & 0x80 or not user:
            self.send(message(0xAA, 18456, "Login failed. Windows authentication is not available on this server.", 14)
                      + done(0xFD, 0x02))
            return False
        try:
            self.db = open_database(self.server.data_dir, database) if database != "master" else sqlite3.connect(":memory:")
        except SqlError as e:
            self.send(message(0xAA, e.number, str(e), 11) + done(0xFD, 0x02))
            return False
        ack = struct.pack("<B", 1) + bytes(reversed(version)) + b_varchar("Microsoft SQL Server") + bytes([15, 0, 7, 208])
        self.packet_size = max(512, min(packet_size or 4096, 32767))
        self.send(env_change(1, b_varchar(database), b_varchar("master"))
                  + env_change(7, struct.pack("<B", 5) + COLLATION)
                  + struct.pack("<BH", 0xAD, len(ack)) + ack
                  + env_change(4, b_varchar(str(self.packet_size)), b_varchar("4096"))
                  + done(0xFD, 0x00))
        return True

    def rpc(self, payload):
        try:
            name, params = read_rpc(payload)
        except SqlError as e:
            self.send(message(0xAA, e.number, str(e), 16) + done(0xFE, 0x02))
            return
        if name == 10 or str(name).lower() == "sp_executesql":
            sql = params[0][1] if params else ""
            bound = {p.lstrip("@"): v for p, v in params[2:]}
            start = lambda: run(self.db, sql, bound)
        else:
            bound = {p.lstrip("@"): v for p, v in params}
            start = lambda: run_procedure(self.db, name, bound)
        self.send(results(start, 0xFE, 0xFF))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    parser = argparse.ArgumentParser(description="SQL Server stand-in (TDS over TCP, SQLite underneath)")
    parser.add_argument("--port", type=int, default=14330)
    parser.add_argument("--data", default=os.path.join(os.getcwd(), "sqlserver-data"))
    args = parser.parse_args()
    os.makedirs(args.data, exist_ok=True)
    server = Server(("127.0.0.1", args.port), Connection)
    server.data_dir = args.data
    print("SQL Server stand-in on 127.0.0.1,%d, data in %s" % (args.port, args.data), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
