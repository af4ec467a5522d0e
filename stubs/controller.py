#!/usr/bin/env python3
"""Controller stand-in: a plain stand-in of the controller's boot loader, written from Port.cs and
mainForm.cs, so that Tools > Update can run without a device. It writes no flash.

It makes a pseudo-terminal in raw mode, links it at PATH (default /dev/ttyUSB0, which Port Setting
lists), drops frames whose LRC is wrong and answers every other frame: an Echo with the reply that
LineCheckRoutine counts, ReadTarget with the app version, the device value and "boot running",
and any other line with its address, its type and status RESP_OK. It prints a line per frame.

    python3 stubs/controller.py [PATH] [DEVICE]    DEVICE: 14 = 14SS2 (default), 8 = 10SX
"""
import os
import signal
import sys
import tty

DATA, READ_TARGET, ECHO = 0x00, 0x07, 0x0E
RESP_OK = 0x00
APP_VERSION = (1, 5)
BOOT_RUNNING = 1


def frame(data):
    data = bytes(data)
    return (':' + (data + bytes([-sum(data) & 0xFF])).hex().upper() + '\r\n').encode()


def reply(f, device):
    """The answer to the frame f (its bytes, LRC included), read by mainForm as f[n]."""
    if f[3] == ECHO:
        # f[0] = 0x0E: the count is that of 14 data bytes, the echoed value first.
        data = f[4:8].ljust(14, b'\0')
    elif f[3] == READ_TARGET:
        # f[4] status, f[6] major, f[8] minor, f[11..12] device big-endian, f[14] state.
        data = [RESP_OK, 0, APP_VERSION[0], 0, APP_VERSION[1], 0, 0, device >> 8, device & 0xFF, 0, BOOT_RUNNING]
    else:
        data = [RESP_OK]
    return frame(bytes([len(data), f[1], f[2], f[3]]) + bytes(data))


def main():
    path = sys.argv[1] if len(sys.argv) > 1 else '/dev/ttyUSB0'
    device = int(sys.argv[2]) if len(sys.argv) > 2 else 14

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print('controller stand-in (device %d) on %s' % (device, path), flush=True)

    data_bytes = 0
    pending = b''
    try:
        while True:
            pending += os.read(master, 1024)
            while b'\n' in pending:
                line, pending = pending.split(b'\n', 1)
                text = line.strip().decode('ascii', 'replace')
                try:
                    f = bytes.fromhex(text[1:]) if text.startswith(':') else b''
                except ValueError:
                    f = b''
                if len(f) < 5 or sum(f) & 0xFF != 0:
                    print('dropped %r' % text, flush=True)
                    continue
                if f[3] == DATA:
                    data_bytes += f[0]
                os.write(master, reply(f, device))
                print('type %02X address %02X%02X count %d answered, data bytes %d'
                      % (f[3], f[1], f[2], f[0], data_bytes), flush=True)
    finally:
        os.remove(path)


if __name__ == '__main__':
    main()
