#!/usr/bin/env python3
"""Stand-in for a VALROREX enclosure on an RS232 line.

Opens a pseudo-terminal, links its serial end as the given port name (for example /dev/ttyUSB0,
a name the program's port list shows), answers each two-letter command the program sends with the
reply bytes that the reply file gives for it, and writes every line typed on standard input to the
port as it is (without the line end), to send events such as DX, IX, RXY045 or RebuildIsComplete.
End of input (Ctrl-D) or SIGTERM stops it and removes the link.

Usage: python3 stubs/enclosure.py /dev/ttyUSB0 stubs/enclosure.ini
The program must run with LD_PRELOAD=stubs/ptyserial.so so that Mono opens the pty as a serial port.
"""
import codecs
import os
import select
import signal
import sys
import tty


def read_replies(path):
    # COMMAND=reply, the reply written with Python escapes (\x26) for bytes that are not text.
    replies = {}
    with open(path, encoding='latin-1') as config:
        for line in config:
            line = line.rstrip('\n')
            if line and not line.startswith('#') and '=' in line:
                command, reply = line.split('=', 1)
                replies[command] = codecs.escape_decode(reply)[0]
    return replies


def main():
    link, replies = sys.argv[1], read_replies(sys.argv[2])
    signal.signal(signal.SIGTERM, lambda number, frame: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print('enclosure on ' + link, flush=True)
    try:
        pending = b''
        while True:
            ready = select.select([master, sys.stdin], [], [])[0]
            if master in ready:
                pending += os.read(master, 1024)
                while len(pending) >= 2:
                    command, pending = pending[:2].decode('latin-1'), pending[2:]
                    if command in replies:
                        os.write(master, replies[command])
            if sys.stdin in ready:
                line = sys.stdin.readline()
                if not line:
                    break
                os.write(master, line.rstrip('\r\n').encode('latin-1'))
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
