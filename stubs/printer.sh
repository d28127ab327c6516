#!/usr/bin/env bash
# Printer stand-in. A printer is a device, so Debian's CUPS with the cups-pdf queue "PDF" takes
# its place: each print job is written as a PDF into $HOME/PDF. This starts cupsd when none
# runs, waits until it answers, and adds the queue.
set -e
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in $(seq 50); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 0.2; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
