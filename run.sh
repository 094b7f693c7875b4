#!/usr/bin/env bash
# Installs what is missing (from Debian's packages), builds the program and the stand-ins in stubs/,
# then either runs the tests or starts the program with its device stand-ins.
#   ./run.sh test                  build and run the tests
#   ./run.sh start [IMU ARGS...]   start the program under Mono; IMU ARGS go to the IMU's stand-in
#                                  (default: ID 80 1,2,3,4,5,6 0.01, see stubs/ImuStandIn.cs)
set -eu
cd "$(dirname "$0")"
root=$PWD

setup() {
  local need=""
  for package in mono-devel libmono-system-windows-forms4.0-cil xvfb socat gcc; do
    dpkg -s "$package" >/dev/null 2>&1 || need="$need $package"
  done
  if [ -n "$need" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
  fi
  mkdir -p stubs/bin
  gcc -shared -fPIC -O2 -o stubs/bin/ptyuart.so stubs/ptyuart.c -ldl
  mcs -out:stubs/bin/ImuStandIn.exe stubs/ImuStandIn.cs
  mcs -out:stubs/bin/TableStandIn.exe stubs/TableStandIn.cs
  mcs -out:stubs/bin/calUtility.exe stubs/CalUtilityStandIn.cs
  dotnet build src/ImuCalMainApp.csproj
  # Mono's SerialPort opens a pty only with the modem-control stand-in loaded.
  export LD_PRELOAD=$root/stubs/bin/ptyuart.so MONO_IOMAP=all
}

children=()
cleanup() {
  for pid in "${children[@]}"; do kill "$pid" 2>/dev/null || true; done
}
trap cleanup EXIT

# Uses the display it is given, or Xvfb where there is none.
display() {
  if [ -z "${DISPLAY:-}" ]; then
    local n=99
    while [ -e "/tmp/.X11-unix/X$n" ] || [ -e "/tmp/.X$n-lock" ]; do n=$((n + 1)); done
    Xvfb ":$n" -screen 0 1280x1024x24 >/dev/null 2>&1 &
    children+=($!)
    export DISPLAY=":$n"
    sleep 1
  fi
}

# A socat pty pair: the stand-in opens $1-device, the program $1.
line() {
  rm -f "$1" "$1-device"
  socat "pty,raw,echo=0,link=$1-device" "pty,raw,echo=0,link=$1" &
  children+=($!)
  while [ ! -e "$1" ]; do sleep 0.1; done
}

case "${1:-}" in
  test)
    setup
    display
    dotnet test tests/ImuCal.Tests
    ;;
  start)
    shift
    setup
    display
    mkdir -p run
    cp stubs/bin/calUtility.exe run/
    line "$root/run/imu"
    if [ $# -eq 0 ]; then set -- ID 80 1,2,3,4,5,6 0.01; fi
    mono stubs/bin/ImuStandIn.exe "$root/run/imu-device" "$@" &
    children+=($!)
    line "$root/run/table"
    mono stubs/bin/TableStandIn.exe "$root/run/table-device" &
    children+=($!)
    echo "IMU port (sensor panel): $root/run/imu"
    echo "Rotary table port (rotary table panel): $root/run/table"
    echo "Display: $DISPLAY"
    cd run
    mono "$root/src/bin/Debug/net48/ImuCalMainApp.exe"
    ;;
  *)
    echo "usage: ./run.sh test | ./run.sh start [IMU stand-in arguments]" >&2
    exit 2
    ;;
esac
