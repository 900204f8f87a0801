#!/bin/bash
# Stand-in bench for the adapter links: runs a command (the program, or the tests) with the adapter
# stand-in (stubs/Adapter) reachable as the adapter hardware would be:
#  - Ethernet and GSM: the adapter sits in a network namespace of its own, behind a veth pair whose
#    far end carries its MAC; the command runs in a second namespace, so the discovery broadcast
#    never reaches this machine's real network.
#  - COM: a socat pty pair; the program's end is linked at /dev/ttyUSB<n>, which the adapter
#    registers under its USB VID/PID; stubs/ptyioctl.c lets Mono's SerialPort open a pty.
# Needs root (ip netns). The command gets the bench's settings in UP_ADAPTER_* variables.
set -euo pipefail
cd "$(dirname "$0")/.."
export UP_ADAPTER_MAC=021A2B3C4D5E UP_ADAPTER_IP=10.77.0.2 UP_ADAPTER_VID=1A86 UP_ADAPTER_PID=7523
app_ip=10.77.0.1
n=0
while [ -e /dev/ttyUSB$n ]; do n=$((n + 1)); done
tty=/dev/ttyUSB$n

cleanup() {
    kill $(jobs -p) 2>/dev/null || true
    ip netns del up-app 2>/dev/null || true
    ip netns del up-adapter 2>/dev/null || true
    rm -rf "$tty" "${run:-}" /etc/netns/up-app
}
cleanup
trap cleanup EXIT
run=$(mktemp -d /tmp/universalprogram-bench.XXXXXX)

mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyioctl.so stubs/ptyioctl.c -ldl

ip netns add up-app
ip netns add up-adapter
ip link add veth-app netns up-app type veth peer name veth-adapter netns up-adapter
ip -n up-adapter link set veth-adapter address "$(echo $UP_ADAPTER_MAC | sed 's/../&:/g; s/:$//')"
ip -n up-app addr add $app_ip/24 dev veth-app
ip -n up-adapter addr add $UP_ADAPTER_IP/24 dev veth-adapter
for ns in up-app up-adapter; do
    ip -n $ns link set lo up
done
ip -n up-app link set veth-app up
ip -n up-adapter link set veth-adapter up
# The program finds its own IP for the probe by its host name.
mkdir -p /etc/netns/up-app
printf '127.0.0.1 localhost\n%s %s\n' $app_ip "$(cat /proc/sys/kernel/hostname)" > /etc/netns/up-app/hosts

socat pty,raw,echo=0,link=$tty pty,raw,echo=0,link=$run/adapter-tty &
while [ ! -e $run/adapter-tty ] || [ ! -e $tty ]; do sleep 0.1; done
ip netns exec up-adapter mono stubs/Adapter/bin/Debug/net48/Adapter.exe $tty $run/adapter-tty $UP_ADAPTER_VID $UP_ADAPTER_PID > $run/adapter.log 2>&1 &
until grep -q "adapter ready" $run/adapter.log; do sleep 0.2; done

status=0
ip netns exec up-app env LD_PRELOAD="$PWD/stubs/bin/ptyioctl.so" "$@" || status=$?
exit $status
