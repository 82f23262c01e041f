#!/usr/bin/env python3
"""Stand-in for an NFC tag on the reader: plays a tag on vsmartcard-vpcd's first virtual reader ("Virtual PCD 00 00").

Usage: vtag.py TEXT [PORT]   (vpcd's port on this machine, 35963 for the first reader)
READ BINARY (FF B0 00 block Le) gets that block's 4 bytes of TEXT, which starts at block 3; a block that TEXT does
not reach gets the status word alone. The tag stays until the script is stopped, which takes it away.
"""
import socket
import struct
import sys

ATR = bytes.fromhex("3B8F8001804F0CA0000003060300030000000068")  # a contactless tag (PC/SC part 3)
OK, NOT_FOUND, NOT_SUPPORTED = b"\x90\x00", b"\x6A\x82", b"\x6D\x00"


def answer(text, apdu):
    if apdu[:3] != b"\xFF\xB0\x00" or len(apdu) < 5:
        return NOT_SUPPORTED
    start = (apdu[3] - 3) * 4
    block = text[start:start + 4] if start >= 0 else b""
    return block + OK if block else NOT_FOUND


def receive(connection, count):
    data = b""
    while len(data) < count:
        part = connection.recv(count - len(data))
        if not part:
            sys.exit(0)
        data += part
    return data


def main():
    text = sys.argv[1].encode()
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 35963
    connection = socket.create_connection(("localhost", port))
    while True:
        (length,) = struct.unpack(">H", receive(connection, 2))
        message = receive(connection, length)
        if length == 1:
            reply = ATR if message[0] == 4 else None
        else:
            reply = answer(text, message)
        if reply is not None:
            connection.sendall(struct.pack(">H", len(reply)) + reply)


if __name__ == "__main__":
    main()
