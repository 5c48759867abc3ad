#!/bin/sh
# Runs a command (013 parametri_azionamento) with the SerialDrive stand-in of the servo drives on
# COM<port> of the current folder (port 1, the CFG DriveSerialPort default, unless -p gives it; -m
# adds the M axis of an LMT table) and serialshim.so preloaded, which opens COM<n> there whatever
# folder the command makes current; stops the drive when it ends. From 013's (or 022's) run folder:
#   MONO_IOMAP=all xvfb-run -a sh serialdrive.sh mono parametri_azionamento.exe
d=$(cd "$(dirname "$0")" && pwd)
m=""
port=1
while :; do
  case "$1" in
    -m) m=-m; shift ;;
    -p) port=$2; shift 2 ;;
    *) break ;;
  esac
done
[ -L "COM$port" ] && rm "COM$port"
"$d/SerialDrive" $m . "$port" >/dev/null &
drive=$!
while [ ! -L "COM$port" ] && kill -0 $drive 2>/dev/null; do sleep 0.1; done
SERIALDRIVE_DIR=$(pwd) LD_PRELOAD="$d/libserialshim.so" "$@"
r=$?
kill $drive
wait $drive
exit $r
