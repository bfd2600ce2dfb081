#!/bin/bash
# Stand-in for the coupon printer (Utility.CouponPrint prints on the default printer, and Mono finds printers
# through CUPS): Debian's CUPS scheduler (cups-daemon, cups-client) run with its own settings in folder $1,
# reached only through the socket $1/cups.sock, with one raw queue "Kupon" as the default. Each printed
# document stays in $1/spool as d<job>-001 (the PostScript Mono sends). Programs find it through
# CUPS_SERVER=$1/cups.sock. Usage: printer.sh FOLDER (prints the scheduler's pid).
set -e
d=$(realpath -m "$1")
mkdir -p "$d/spool" "$d/log"
cat > "$d/cupsd.conf" <<EOF
Listen $d/cups.sock
PreserveJobFiles Yes
<Policy default>
  <Limit All>
    Order deny,allow
  </Limit>
</Policy>
EOF
cat > "$d/cups-files.conf" <<EOF
ServerRoot $d
RequestRoot $d/spool
TempDir $d/spool
CacheDir $d/cache
StateDir $d/state
ErrorLog $d/log/error_log
AccessLog $d/log/access_log
PageLog $d/log/page_log
EOF
/usr/sbin/cupsd -f -c "$d/cupsd.conf" -s "$d/cups-files.conf" >/dev/null 2>&1 &
pid=$!
for i in $(seq 50); do [ -S "$d/cups.sock" ] && break; sleep 0.1; done
export CUPS_SERVER=$d/cups.sock
/usr/sbin/lpadmin -p Kupon -E -v file:///dev/null
/usr/sbin/lpadmin -d Kupon
echo $pid
