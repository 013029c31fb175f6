#!/usr/bin/env bash
# Starts CR_CAM-IF with its stand-ins: builds the program, makes the three serial links as pty
# pairs (socat), starts the device stand-in (devices.py: DUT behind the F2USB tester, IRNOP board,
# line tester) and runs the program under Mono from its build folder, with the pty shim preloaded.
# A start cue from the line tester: touch /tmp/crcamif/cue
# Images served as camera pictures: $CRCAMIF_IMAGES (default stubs/images).
# Unit profile for devices.py: $CRCAMIF_PROFILE, a JSON file (e.g. stubs/white-profile.json).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
dotnet build "$root/CR_CAM_IF/CR_CAM_IF.csproj"
make -C "$here"
mkdir -p /tmp/crcamif
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT
for link in fr irnop line; do
    socat pty,raw,echo=0,link=/tmp/crcamif/$link pty,raw,echo=0,link=/tmp/crcamif/$link.dev &
    pids+=($!)
done
sleep 1
python3 "$here/devices.py" --dut /tmp/crcamif/fr.dev --irnop /tmp/crcamif/irnop.dev \
    --tester /tmp/crcamif/line.dev --images "${CRCAMIF_IMAGES:-$here/images}" \
    --cue-file /tmp/crcamif/cue ${CRCAMIF_PROFILE:+--profile "$CRCAMIF_PROFILE"} < /dev/null &
pids+=($!)
cd "$root/CR_CAM_IF/bin/Debug/net48"
LD_PRELOAD="$here/ptyshim.so" ALSA_CONFIG_PATH="$here/asound.conf" MONO_IOMAP=all mono CR_CAM_IF.exe
