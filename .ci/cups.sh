#!/usr/bin/env bash
# Installs and starts CUPS with a cups-pdf queue named "PDF" (the name config.ini's [PRINTER]
# entries use), so that what the program prints through System.Drawing.Printing (Mono talks to
# CUPS through libcups) ends up as a PDF file in $CUPS_PDF_OUT. Also installs the tools and fonts
# the tests and the stubs/ stand-ins use: poppler-utils (pdftotext, pdftoppm), socat (serial port
# pairs for the scale), DejaVu and TLWG Laksaman (the listing font of the CrystalDecisions
# stand-in).
# Run as root, non-interactive, on Debian 12 without systemd. Safe to run again: it installs only
# what is missing and starts cupsd only when it is not answering.
# Prints the output folder as its last line.
set -euo pipefail

PRINTER_NAME="${PRINTER_NAME:-PDF}"
CUPS_PDF_OUT="${CUPS_PDF_OUT:-/var/spool/cups-pdf/out}"
export DEBIAN_FRONTEND=noninteractive

packages=(cups cups-client cups-bsd printer-driver-cups-pdf ghostscript poppler-utils socat
          fonts-dejavu-core fonts-tlwg-laksaman)
missing=()
for p in "${packages[@]}"; do
    dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || missing+=("$p")
done
if [ "${#missing[@]}" -gt 0 ]; then
    apt-get update -qq
    apt-get install -y -qq --no-install-recommends "${missing[@]}" >/dev/null
fi

# Every job lands in one folder, whoever sends it: Out serves local users, AnonDirName the rest.
mkdir -p "$CUPS_PDF_OUT"
chmod 1777 "$CUPS_PDF_OUT"
conf=/etc/cups/cups-pdf.conf
set_conf() {
    if grep -qE "^#?$1[[:space:]]" "$conf"; then
        sed -i -E "s|^#?$1[[:space:]].*|$1 $2|" "$conf"
    else
        echo "$1 $2" >>"$conf"
    fi
}
set_conf Out "$CUPS_PDF_OUT"
set_conf AnonDirName "$CUPS_PDF_OUT"
set_conf UserUMask 0000

if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    mkdir -p /run/cups
    # Without systemd the daemon is started directly; it forks into the background.
    /usr/sbin/cupsd
    for _ in $(seq 1 50); do
        lpstat -r 2>/dev/null | grep -q "is running" && break
        sleep 0.2
    done
fi
lpstat -r | grep -q "is running" || { echo "cups.sh: cupsd did not start" >&2; exit 1; }

if ! lpstat -p "$PRINTER_NAME" >/dev/null 2>&1; then
    ppd=$(lpinfo -m 2>/dev/null | awk '/CUPS-PDF_opt\.ppd/ {print $1; exit}')
    [ -n "$ppd" ] || ppd=$(lpinfo -m 2>/dev/null | awk '/CUPS-PDF/ {print $1; exit}')
    lpadmin -p "$PRINTER_NAME" -E -v cups-pdf:/ -m "$ppd"
fi
cupsenable "$PRINTER_NAME"
cupsaccept "$PRINTER_NAME"
lpadmin -d "$PRINTER_NAME"

echo "$CUPS_PDF_OUT"
