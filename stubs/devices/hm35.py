#!/usr/bin/env python3
"""Stand-in for the HM35/TM35 reference manometer (a device is not rebuilt): answers the SCPI-like commands of
DeviceCommand.cs on stdin/stdout (give it a serial port with socat, see start.sh) in the wire format that
DeviceCommunication.cs parses: "data*checksum\\r", checksum = byte sum of "data*" modulo 256, in decimal.
State: pressure drifting with time, a zero offset, a logger memory that can be read and erased.
Usage: hm35.py [serial-number] [type] [unit: mbar or bar]"""
import datetime, math, os, sys, threading, time

SERIAL = sys.argv[1] if len(sys.argv) > 1 else "350123"
TYPE = sys.argv[2] if len(sys.argv) > 2 else "HM35"
UNIT = sys.argv[3] if len(sys.argv) > 3 else "mbar"
RANGE = "20 bar" if UNIT == "bar" else "2000 mbar"
START = time.time()
lock = threading.Lock()
state = {"zero": 0.0, "stream": 0}


def send(text):
    with lock:
        os.write(1, text.encode("latin-1"))


def line(data):
    return "%s*%d\r" % (data, sum((data + "*").encode("latin-1")) % 256)


def pressure():
    t = time.time() - START
    value = 1013.25 + 0.8 * math.sin(t / 20.0) + 0.05 * math.sin(t * 3.1) - state["zero"]
    return value / 1000.0 if UNIT == "bar" else value


def make_memory():
    start = datetime.datetime.now().replace(microsecond=0) - datetime.timedelta(hours=2)
    records = []
    for r, (interval, count) in enumerate((("1s", 12), ("10s", 8))):
        begin = start + datetime.timedelta(minutes=30 * r)
        records.append((begin, interval, [round(1013.25 + 0.4 * r + 0.1 * i, 2) for i in range(count)]))
    return records


memory = make_memory()


def dump_memory():
    out = ""
    for begin, interval, values in memory:
        out += line("%s\r%s\r%s\rPRESS\r%s" % (begin.strftime("%Y-%m-%d"), begin.strftime("%H:%M:%S"), interval, UNIT))
        for i in range(0, len(values), 5):
            chunk = "\r".join("%.2f" % v for v in values[i:i + 5])
            if i + 5 >= len(values):
                chunk += "\rSTOP"
            out += line(chunk)
    return out + "End\r"


def stream(rate):
    while state["stream"] == rate:
        send(line("%.3f" % pressure()))
        time.sleep(1.0 / rate)


def answer(command):
    now = datetime.datetime.now()
    if command.startswith("MEASure:PRESsure ") and not command.endswith("?"):
        rate = int(command.split()[1])
        state["stream"] = rate
        if rate > 0:
            threading.Thread(target=stream, args=(rate,), daemon=True).start()
        return None
    table = {
        "SYSTem:IDENt?": lambda: "%s,?,%s" % (TYPE, SERIAL),
        "UNITs:PRESsure?": lambda: UNIT,
        "SYSTem:RANGe?": lambda: RANGE,
        "SYSTem:BATTery?": lambda: str(max(5, 95 - int((time.time() - START) / 60))),
        "SYSTem:DATE?": lambda: now.strftime("%Y,%m,%d"),
        "SYSTem:TIME?": lambda: now.strftime("%H,%M,%S"),
        "SYSTem:TOLerance?": lambda: "0.1 %",
        "MEASure:TEMPerature?": lambda: "%.1f" % (21.0 + 0.3 * math.sin((time.time() - START) / 60.0)),
        "MEASure:PRESsure?": lambda: "%.3f" % pressure(),
        "DIAGnostic:ERRors?": lambda: "0,no error",
    }
    if command in table:
        return line(table[command]())
    if command == "SYSTem:SET:ZERO":
        state["zero"] += pressure() - 1013.25
        return line("OK")
    if command == "MEMory:DELete:ALL":
        memory.clear()
        return line("OK")
    if command == "MEMory:COPY:DLOG?":
        return dump_memory()
    return line("er-100")


def main():
    buffer = b""
    while True:
        data = os.read(0, 256)
        if not data:
            break
        buffer += data
        while b"\r" in buffer:
            raw, buffer = buffer.split(b"\r", 1)
            command = raw.decode("latin-1").strip("\t\n ")
            if command:
                reply = answer(command)
                if reply:
                    send(reply)


if __name__ == "__main__":
    main()
