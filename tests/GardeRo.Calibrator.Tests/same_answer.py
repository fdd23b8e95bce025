#!/usr/bin/env python3
"""Test far end: answers every command (ended by \r) with the same text, given as the argument."""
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
