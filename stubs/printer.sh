#!/bin/sh
# Printer stand-in: starts CUPS with a PDF printer (Debian cups + printer-driver-cups-pdf) named
# PDF-A4 as the default printer, installing the packages first when they are missing. Run as root.
# Its PPD says A4 is "596 842" instead of "595 842": Mono maps PPD sizes to PaperKind by exact
# hundredths of an inch, and only 596 gives 827x1169 = PaperKind.A4, so Print.GetA4PaperSize
# answers true. Printed pages land as PDF files in ~/PDF/ of the user who printed.
set -e
if [ ! -x /usr/sbin/cupsd ] || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends cups printer-driver-cups-pdf
fi
lpstat -r | grep -q "is running" || /usr/sbin/cupsd
until lpstat -r | grep -q "is running"; do sleep 0.2; done
ppd=$(mktemp)
sed -e 's|^\*PaperDimension A4/A4: "595 842"|*PaperDimension A4/A4: "596 842"|' \
	-e 's|^\*ImageableArea A4/A4: "\([0-9.]*\) \([0-9.]*\) 595 842"|*ImageableArea A4/A4: "\1 \2 596 842"|' \
	/usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd > "$ppd"
lpadmin -p PDF-A4 -v cups-pdf:/ -P "$ppd" -E 2>/dev/null
lpadmin -d PDF-A4
rm -f "$ppd"
lpstat -d
