#!/usr/bin/env python3
"""Stand-in for the diagnostics service, which can't be reached here: it accepts TCP connections
on 127.0.0.1:443 and closes them at once, which is all the program's port checks look for.
Binding port 443 needs root. It runs until it is stopped."""
import socket

server = socket.create_server(("127.0.0.1", 443))
while True:
    connection, _ = server.accept()
    connection.close()
