# Sourced by start.sh and test.sh: installs and starts what the hotel program needs on a clean
# Debian machine (run as root): Mono, Xvfb when there is no display, the Firebird 3 server with
# SYSDBA's password set to the one hotel_settings.xml names (masterkey), the empty database
# /var/lib/firebird/3.0/data/hotel.fdb when there is none (the program fills it at its first start),
# and a print server with the printer PDF (CUPS-PDF) for printing and print preview.
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v Xvfb >/dev/null || need+=(xvfb)
command -v isql-fb >/dev/null || need+=(firebird3.0-server firebird3.0-utils)
command -v cupsd >/dev/null || need+=(cups-daemon cups-client printer-driver-cups-pdf)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
if ! pgrep -x firebird >/dev/null; then
  echo "ALTER USER SYSDBA SET PASSWORD 'masterkey'; COMMIT;" | isql-fb -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb
  su -s /bin/sh firebird -c "/usr/sbin/fbguard -daemon -forever"
  for i in $(seq 30); do (echo > /dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
fi
pgrep -x cupsd >/dev/null || { /usr/sbin/cupsd; sleep 1; }
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
HOTEL_DB=/var/lib/firebird/3.0/data/hotel.fdb
[ -f "$HOTEL_DB" ] || echo "CREATE DATABASE 'localhost:$HOTEL_DB' USER 'SYSDBA' PASSWORD 'masterkey' DEFAULT CHARACTER SET UTF8;" | isql-fb -q
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  pgrep -x Xvfb >/dev/null || { Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 1; }
fi
export MONO_IOMAP=all
