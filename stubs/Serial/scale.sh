#!/bin/bash
# Stand-in for a serial scale (CAS, TEM or DIGI DS-700) on a COM port, for DigiDs700Service.
#   scale.sh build                 builds ptyshim.so (LD_PRELOAD it into mono so SerialPort can open a pty)
#   scale.sh start DIR N           makes a pty pair with socat: DIR/COM<N> is the service's end, DIR/scale<N> the scale's
#   scale.sh send DIR N KIND W     writes one reading of weight W as the scale KIND sends it
#                                  (CAS/TEM: a line "W"; DIGI: "ST\rW\r")
#   scale.sh stop DIR N            ends the pty pair
set -e
here="$(cd "$(dirname "$0")" && pwd)"
case "$1" in
build)
    gcc -shared -fPIC -O2 -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl ;;
start)
    socat pty,raw,echo=0,link="$2/COM$3" pty,raw,echo=0,link="$2/scale$3" </dev/null >/dev/null 2>&1 &
    echo $! > "$2/scale$3.pid"
    for i in $(seq 50); do [ -e "$2/COM$3" ] && [ -e "$2/scale$3" ] && exit 0; sleep 0.1; done
    echo "socat did not make the pty pair" >&2; exit 1 ;;
send)
    case "$4" in
    DIGI) printf 'ST\r%s\r' "$5" > "$2/scale$3" ;;
    *) printf '%s\n' "$5" > "$2/scale$3" ;;
    esac ;;
stop)
    kill "$(cat "$2/scale$3.pid")" 2>/dev/null || true
    rm -f "$2/scale$3.pid" ;;
*)
    sed -n '2,8p' "$0"; exit 2 ;;
esac
