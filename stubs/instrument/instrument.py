#!/usr/bin/env python3
"""Stand-in for the pyrosequencing instrument (PyroMark ID) that PririRa.Instrument.IDMD.Client talks to.

The real instrument is a device on the network; this program plays its part on TCP 127.0.0.1:1103
with the frames of the instrument protocol's encoders: uint32 transaction number, then the Header (uint16 version,
int32 message type, uint32 payload size, uint32 timestamp, 40-byte run id), then the payload,
all little-endian. It acks commands (open/close cover, pause, resume, stop, shutdown), answers
status queries, plays a test dispensation (dispense events, then its end event; an error event when
the cover is open), plays a run (new-run, per dispensation a dispense event for each well and one
camera event, then end-of-run) and answers a restore with end-of-restore. It also answers the UDP
discovery broadcast of FindInstruments on the same port.

Usage: python3 instrument.py [PORT] [--no-ack] [--interval SECONDS]
"""
import socket
import struct
import sys
import threading
import time

HEAD = struct.Struct('<IHiII40s')
(PROCESS_CMD, PROCESS_PARAM, MIXER, PRESSURE, RESTORE_BACKUP, ERROR, BLOCK_TEMP, CAMERA, DISPENSE,
 END_RESTORE, END_OF_RUN, NEW_RUN, STATUS_CMD, STATUS_REPLY, TEST_DISP_CMD, END_TEST_DISP, ACK) = (
    0x1, 0x2, 0x5, 0x6, 0x7, 0x8, 0x9, 0x10, 0x11, 0x12, 0x14, 0x17, 0x1B, 0x1C, 0x1E, 0x22, 0x24)
STATE_CHANGE = 0x4
PAUSE, RESUME, STOP, SHUTDOWN, OPEN_COVER, CLOSE_COVER = range(6)
# InstrumentStatusReply: CONNECTED_AND_NOT_RUNNING, CONNECTED_AND_RUNNING; cover OPENED, CLOSED
NOT_RUNNING, RUNNING, COVER_OPENED, COVER_CLOSED = 2, 3, 0, 1

args = [a for a in sys.argv[1:]]
NO_ACK = '--no-ack' in args
INTERVAL = float(args[args.index('--interval') + 1]) if '--interval' in args else 0.1
PORT = int(next((a for a in args if a.isdigit()), 1103))

lock = threading.Lock()
cover = COVER_CLOSED
run = None          # the run in progress: dict(id, paused, stopped, conn)
last_run_id = ''
connections = []


def string(s):
    b = s.encode('latin-1')
    return struct.pack('<I', len(b)) + b


def read_string(buf, pos):
    n, = struct.unpack_from('<I', buf, pos)
    return buf[pos + 4:pos + 4 + n].decode('latin-1'), pos + 4 + n


class Connection:
    def __init__(self, sock):
        self.sock, self.number, self.wlock = sock, 0, threading.Lock()

    def send(self, kind, payload=b'', run_id='', timestamp=0):
        with self.wlock:
            self.number += 1
            head = HEAD.pack(self.number, 4, kind, len(payload), timestamp & 0xFFFFFFFF,
                             run_id.encode('latin-1')[:40].ljust(40, b'\0'))
            try:
                self.sock.sendall(head + payload)
            except OSError:
                pass

    def ack(self, cmd, run_id):
        if not NO_ACK:
            self.send(ACK, struct.pack('<Ii', cmd, 0), run_id)

    def error(self, message, code, run_id=''):
        self.send(ERROR, string(message) + string('E') + string('instrument.py') + struct.pack('<ii', 0, code), run_id)


def read_exact(sock, n):
    data = b''
    while len(data) < n:
        chunk = sock.recv(n - len(data))
        if not chunk:
            raise EOFError
        data += chunk
    return data


def parse_run(payload):
    """ProcessParameters: barcode, 3 int16, 14 float, int32 cycle time, 2 bools, float, wells."""
    _, pos = read_string(payload, 0)
    values = struct.unpack_from('<3h14fi??fI', payload, pos)
    pos += struct.calcsize('<3h14fi??fI')
    block_temp, pressure, mixer, cycle_time, count = values[5], values[7], values[15], values[17], values[21]
    wells = {}
    for _ in range(count):
        number, = struct.unpack_from('<I', payload, pos)
        order, pos = read_string(payload, pos + 4 + 8 * 8)
        if order:
            wells[number] = order
    return wells, cycle_time, (block_temp, pressure, mixer)


def play_run(conn, state, wells, cycle_time, regulation):
    global run, last_run_id
    run_id = state['id']
    conn.send(NEW_RUN, run_id=run_id)
    conn.send(STATE_CHANGE, string('Running'), run_id)
    size = max(wells) + 1 if wells else 0
    longest = max((len(o) for o in wells.values()), default=0)
    for i in range(longest):
        while state['paused'] and not state['stopped']:
            time.sleep(0.05)
        if state['stopped']:
            break
        t = (i + 1) * cycle_time * 1000
        for kind, value in zip((BLOCK_TEMP, PRESSURE, MIXER), regulation):
            conn.send(kind, struct.pack('<f', value), run_id, t)
        picture = [float('nan')] * size
        for well, order in sorted(wells.items()):
            if i < len(order):
                conn.send(DISPENSE, order[i].encode('latin-1') + struct.pack('<i', well), run_id, t)
                picture[well] = 1.0 + (i + well) % 3
        conn.send(CAMERA, struct.pack('<I%df' % size, size, *picture), run_id, t + 500)
        time.sleep(INTERVAL)
    conn.send(END_OF_RUN, run_id=run_id, timestamp=(longest + 1) * cycle_time * 1000)
    with lock:
        last_run_id, run = run_id, None


def play_test_dispensation(conn):
    for i, reagent in enumerate('ACGT'):
        conn.send(DISPENSE, reagent.encode('latin-1') + struct.pack('<i', 0), timestamp=i * 1000)
        time.sleep(INTERVAL)
    conn.send(END_TEST_DISP, struct.pack('<i', 0))


def handle(conn):
    global cover, run
    try:
        while True:
            _, _, kind, size, _, rid = HEAD.unpack(read_exact(conn.sock, HEAD.size))
            payload = read_exact(conn.sock, size)
            run_id = rid.rstrip(b'\0').decode('latin-1')
            if kind == PROCESS_CMD:
                cmd, = struct.unpack('<i', payload)
                conn.ack(cmd, run_id)
                with lock:
                    if cmd in (OPEN_COVER, CLOSE_COVER):
                        cover = COVER_OPENED if cmd == OPEN_COVER else COVER_CLOSED
                    elif run and cmd == PAUSE:
                        run['paused'] = True
                        run['conn'].send(STATE_CHANGE, string('Paused by user'), run['id'])
                    elif run and cmd == RESUME:
                        run['paused'] = False
                        run['conn'].send(STATE_CHANGE, string('Running'), run['id'])
                    elif run and cmd == STOP:
                        run['stopped'] = True
                if cmd == SHUTDOWN:
                    time.sleep(0.2)
                    shutdown()
            elif kind == PROCESS_PARAM:
                wells, cycle_time, regulation = parse_run(payload)
                with lock:
                    busy = run is not None
                    if not busy and wells:
                        run = dict(id=run_id, paused=False, stopped=False, conn=conn)
                if busy:
                    conn.error('The instrument is busy with another run', 10004, run_id)
                elif not wells:
                    conn.error('The run has no wells to dispense in', 10000, run_id)
                else:
                    threading.Thread(target=play_run, args=(conn, run, wells, cycle_time, regulation),
                                     daemon=True).start()
            elif kind == STATUS_CMD:
                with lock:
                    status = RUNNING if run else NOT_RUNNING
                    exists = bool(run_id) and run_id in (last_run_id, run and run['id'])
                conn.send(STATUS_REPLY, struct.pack('<ii?', status, cover, exists), run_id)
            elif kind == TEST_DISP_CMD:
                if cover == COVER_OPENED:
                    conn.error('Close the cover before the test dispensation', 20027)
                else:
                    threading.Thread(target=play_test_dispensation, args=(conn,), daemon=True).start()
            elif kind == RESTORE_BACKUP:
                conn.send(END_RESTORE, run_id=run_id)
    except (EOFError, OSError):
        pass
    finally:
        conn.sock.close()


def discovery(udp):
    while True:
        try:
            _, sender = udp.recvfrom(1024)
            udp.sendto(string('localhost') + string('Ensemble') + string('4') + string('1.0'), sender)
        except OSError:
            return


def shutdown():
    server.close()
    for c in connections:
        try:
            c.sock.shutdown(socket.SHUT_RDWR)
        except OSError:
            pass
    sys.stdout.flush()
    import os
    os._exit(0)


server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
server.bind(('127.0.0.1', PORT))
server.listen(5)
udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
udp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
try:
    udp.bind(('', PORT))
    threading.Thread(target=discovery, args=(udp,), daemon=True).start()
except OSError:
    pass
print('instrument stand-in listening on 127.0.0.1:%d' % PORT, flush=True)
while True:
    try:
        sock, _ = server.accept()
    except OSError:
        break
    c = Connection(sock)
    connections.append(c)
    threading.Thread(target=handle, args=(c,), daemon=True).start()
