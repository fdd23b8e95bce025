#!/usr/bin/env python3
"""Stand-in for the HM30 climate logger (a device is not rebuilt): answers the commands of the HM30 command classes
on stdin/stdout (give it a serial port with socat, see start.sh) as "\\t<answer>*<checksum>\\r", checksum = XOR of
the bytes of "\\t<answer>" in decimal (so "ok" gives "\\tok*13\\r"), "er ..." for an unknown command.
State: the setup bits that the set... commands change, sensor values moving with time, QNH and altitude
calibration, and the records stored while recording (one stored record, plus the running one), erasable.
Usage: hm30.py [serial-number]"""
import datetime, math, os, sys, time

SERIAL = sys.argv[1] if len(sys.argv) > 1 else "300456"
DEFAULTS = {"time": "101", "baud": "11", "interval": "1101", "tunit": "1", "hunit": "1", "humunit": "1",
            "temp": "1", "pressure": "111", "mix": "11"}
# set command -> (setup field, code), as the device's manual lists them
SETTINGS = {
    "setunit hpa": ("pressure", "010"), "setunit mmhg": ("pressure", "011"), "setunit inh2o": ("pressure", "100"),
    "setunit inhg": ("pressure", "101"), "setunit psia": ("pressure", "110"), "setunit mbar": ("pressure", "111"),
    "setunit f": ("temp", "0"), "setunit c": ("temp", "1"), "setunit rh": ("humunit", "0"), "setunit rf": ("humunit", "1"),
    "setunit ft": ("hunit", "0"), "setunit m": ("hunit", "1"), "setunit perh": ("tunit", "0"), "setunit permin": ("tunit", "1"),
    "settimeout 30": ("time", "011"), "settimeout 60": ("time", "100"), "settimeout man": ("time", "101"),
    "settimeout 1": ("time", "110"), "settimeout 10": ("time", "111"),
    "setbaud 1200": ("baud", "00"), "setbaud 2400": ("baud", "01"), "setbaud 4800": ("baud", "10"), "setbaud 9600": ("baud", "11"),
    "setmixmode qnh": ("mix", "01"), "setmixmode alti": ("mix", "10"), "setmixmode baro": ("mix", "11"),
}
INTERVALS = {"1110": 1, "1111": 5, "0000": 10, "0001": 20, "0010": 30, "0011": 60, "0100": 120, "0101": 300,
             "0110": 600, "0111": 1200, "1000": 1800, "1001": 3600, "1010": 10800, "1011": 21600, "1100": 86400}
for code, seconds in INTERVALS.items():
    unit = "h" if seconds % 3600 == 0 else "m" if seconds % 60 == 0 else "s"
    SETTINGS["setrecint %d%s" % (seconds // {"h": 3600, "m": 60, "s": 1}[unit], unit)] = ("interval", code)
SETTINGS["setrecint man"] = ("interval", "1101")

setup = dict(DEFAULTS)
calibration = {"qnh": 1013.2, "alti": 412.0}
clock = {"offset": 0.0}
memory = {"stored": [], "since": None}


def now():
    return datetime.datetime.now() + datetime.timedelta(seconds=clock["offset"])


def sensors(at):
    t = at.timestamp()
    baro = 966.0 + 1.5 * math.sin(t / 600.0)
    return [("ALTI", "%.0f" % (calibration["alti"] + 12 * math.sin(t / 900.0)), "m"), ("BARO", "%.1f" % baro, "mbar"),
            ("HUMI", "%.1f" % (45 + 8 * math.sin(t / 300.0)), "%rF"), ("TEMP1", "%.1f" % (21 + 2 * math.sin(t / 400.0)), "?C"),
            ("TEMP2", None, "?C"), ("QNH", "%.1f" % (calibration["qnh"] + baro - 966.0), "mbar")]


def frame(text):
    check = 0
    for b in ("\t" + text).encode("latin-1"):
        check ^= b
    return "\t%s*%d\r" % (text, check)


def record(start, seconds, count):
    fitted = [s for s in sensors(start) if s[1] is not None]
    unit = "h" if seconds % 3600 == 0 else "m" if seconds % 60 == 0 else "s"
    lines = ["%d.%d.%d %d:%d:%d %d %s" % (start.day, start.month, start.year, start.hour, start.minute, start.second,
                                            seconds // {"h": 3600, "m": 60, "s": 1}[unit], unit),
             " ".join("%s[%s]" % (key, unit) for key, value, unit in fitted)]
    for i in range(count):
        lines.append(" ".join(value for key, value, unit in sensors(start + datetime.timedelta(seconds=seconds * i)) if value is not None))
    return lines + ["record stopped"]


def erase():
    memory["stored"] = []
    memory["since"] = now().replace(microsecond=0)


def records():
    lines = list(memory["stored"])
    seconds = INTERVALS.get(setup["interval"])
    if seconds and memory["since"]:
        count = min(int((now() - memory["since"]).total_seconds() // seconds) + 1, 500)
        lines += record(memory["since"], seconds, count)
    return "".join(frame(line) for line in lines + ["record end", "ok"])


def answer(command):
    if command in SETTINGS:
        field, code = SETTINGS[command]
        setup[field] = code
        if field == "interval":
            memory["since"] = now().replace(microsecond=0)
        return frame("ok")
    word, _, argument = command.partition(" ")
    if word in ("key", "local", "remote") or word in ("settime", "setdate") and argument.isdigit():
        if word in ("settime", "setdate"):
            current = now()
            if word == "settime":
                target = current.replace(hour=int(argument[0:2]), minute=int(argument[2:4]), second=int(argument[4:6]))
            else:
                target = current.replace(day=int(argument[0:2]), month=int(argument[2:4]), year=2000 + int(argument[4:6]))
            clock["offset"] += (target - current).total_seconds()
        return frame("ok")
    if word in ("setqnh", "setalti"):
        calibration[word[3:]] = float(argument)
        return frame("ok")
    if word == "clearmem":
        erase()
        return frame("ok")
    if word == "setdefault":
        setup.update(DEFAULTS)
        return frame("ok")
    if word == "readsnr":
        return frame(SERIAL)
    if word == "readversion":
        return frame("HM30 V2.10")
    if word == "readbat":
        return frame("3.0 V")
    if word == "readsetup":
        one = setup["time"] + setup["baud"] + setup["interval"] + setup["tunit"] + setup["hunit"] + setup["humunit"] + setup["temp"] + setup["pressure"]
        return frame("%d %d" % (int(one, 2), int("0" * 14 + setup["mix"], 2)))
    if word == "readall":
        return frame(" ".join("%s ---" % key if value is None else "%s %s %s" % (key, value, unit) for key, value, unit in sensors(now())))
    if word == "readqnh":
        return frame("%.1f mbar" % calibration["qnh"])
    if word == "readalti":
        return frame("%.0f m" % calibration["alti"])
    if word == "readrecord":
        return records()
    return frame("er unknown command")


def main():
    start = now().replace(microsecond=0) - datetime.timedelta(hours=1)
    memory["stored"] = record(start, 10, 30)
    buffer = b""
    while True:
        data = os.read(0, 256)
        if not data:
            break
        buffer += data
        while b"\r" in buffer:
            raw, buffer = buffer.split(b"\r", 1)
            command = raw.decode("latin-1").strip()
            if command:
                os.write(1, answer(command).encode("latin-1"))


if __name__ == "__main__":
    main()
