#!/usr/bin/env python3
"""Test far end: answers the commands (ended by \r) with its arguments in turn, then with the last one for ever."""
import os, sys

buffer = b""
while True:
    data = os.read(0, 256)
    if not data:
        break
    buffer += data
    while b"\r" in buffer:
        command, buffer = buffer.split(b"\r", 1)
        if command.strip():
            os.write(1, sys.argv[1].encode() + b"\r")
            if len(sys.argv) > 2:
                sys.argv.pop(1)
