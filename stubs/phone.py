#!/usr/bin/env python3
"""Stand-in for a mobile phone attached as a serial AT modem (these machines have no phone).

It opens a pseudo-terminal, links its slave side as the serial port given (e.g. /dev/ttyUSB0)
and answers what QuickSms's Modem and ManagerSerialPort send: AT, AT+CGMM (the model),
AT+CMGF=1, and AT+CMGS="number" with its "> " prompt, then the text up to Ctrl-Z. A sent SMS
is appended to the outbox file as "number<TAB>text" (line breaks written as \\n) and answered
with +CMGS and OK; a number that is not a phone number gets +CMS ERROR.
Mono's SerialPort needs the LD_PRELOAD shim libptyshim.so (ptyshim.c) to open a pty.

Usage: phone.py PORT [OUTBOX]      (default OUTBOX: outbox.txt)
"""
import os
import re
import signal
import sys
import tty

MODEL = "StandIn Phone"


def main():
    port = sys.argv[1]
    outbox = sys.argv[2] if len(sys.argv) > 2 else "outbox.txt"
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)

    def stop(signum, frame):
        os.remove(port)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    buf = b""
    number = None
    sent = 0
    while True:
        buf += os.read(master, 1024)
        while True:
            if number is not None:
                end = buf.find(b"\x1a")
                if end < 0:
                    break
                text, buf = buf[:end].decode("latin-1"), buf[end + 1:]
                if re.fullmatch(r"\+?[0-9]{6,15}", number):
                    with open(outbox, "a") as out:
                        out.write(number + "\t" + text.replace("\r\n", "\\n").replace("\n", "\\n") + "\n")
                    sent += 1
                    reply = "\r\n+CMGS: %d\r\n\r\nOK\r\n" % sent
                else:
                    reply = "\r\n+CMS ERROR: 21\r\n"
                number = None
            else:
                end = buf.find(b"\r")
                if end < 0:
                    break
                line, buf = buf[:end].decode("latin-1").strip(), buf[end + 1:]
                reply = answer(line)
                if reply is None:
                    continue
                if line.upper().startswith("AT+CMGS="):
                    number = line[8:].strip('"')
            os.write(master, reply.encode("latin-1"))


def answer(line):
    command = line.upper()
    if command == "":
        return None
    if command in ("AT", "AT+CMGF=1"):
        return "\r\nOK\r\n"
    if command == "AT+CGMM":
        return "\r\n" + MODEL + "\r\n\r\nOK\r\n"
    if command.startswith("AT+CMGS="):
        return "\r\n> "
    return "\r\nERROR\r\n"


if __name__ == "__main__":
    main()
