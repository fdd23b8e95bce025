#!/usr/bin/env bash
# Starts the device stand-ins on serial ports the program lists: the HM35 reference manometer on /dev/ttyUSB0 and
# the HM30 climate logger on /dev/ttyUSB1 (socat ptys), and builds the preload library the program runs with.
# Usage: stubs/devices/start.sh [hm35-serial] [hm30-serial]; stop with: pkill -f stubs/devices
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
[ -f "$here/ptyioctl.so" ] || gcc -shared -fPIC -O2 -o "$here/ptyioctl.so" "$here/ptyioctl.c" -ldl
socat PTY,link=/dev/ttyUSB0,raw,echo=0 EXEC:"python3 $here/hm35.py ${1:-350123}" &
socat PTY,link=/dev/ttyUSB1,raw,echo=0 EXEC:"python3 $here/hm30.py ${2:-300456}" &
sleep 1
echo "HM35 on /dev/ttyUSB0, HM30 on /dev/ttyUSB1; start the program with LD_PRELOAD=$here/ptyioctl.so"
