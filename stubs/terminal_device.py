#!/usr/bin/env python3
"""Stand-in for a weather terminal / LED screen (outside hardware, not part of the site).

It connects to the site's terminal listener (DAL/WebForm1.aspx starts it), registers with "R " + its 11-digit
phone, and prints each message the site sends it ("D 12345678" + times + text), decoded as GB2312.
Usage: python3 stubs/terminal_device.py HOST PORT PHONE
"""
import socket
import sys

host, port, phone = sys.argv[1], int(sys.argv[2]), sys.argv[3]
with socket.create_connection((host, port)) as s:
    s.sendall(("R " + phone).encode("ascii"))
    print("registered", phone, flush=True)
    while True:
        data = s.recv(65536)
        if not data:
            break
        print(data.decode("gb2312", "replace"), flush=True)
