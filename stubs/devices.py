#!/usr/bin/env python3
"""Stand-in for the three serial devices of the inspection station, in one process:
  - the DUT behind the F2USB tester (the program's NtdCommunicateFR, App.config key ComPortFR),
  - the IRNOP interface board (NtdCommunicateIRNOP, setting ComPortIRNOP),
  - the line tester (NtdSerialComReceive and NtdSerialCom.sendDataCR_WA, setting ComPortSerial).
Each device holds one end of a pty pair made by socat; the program opens the other end.
Python 3 standard library only.

Start (the program side needs LD_PRELOAD=stubs/ptyshim.so, see ptyshim.c):
  socat pty,raw,echo=0,link=/tmp/crcamif/fr     pty,raw,echo=0,link=/tmp/crcamif/fr.dev &
  socat pty,raw,echo=0,link=/tmp/crcamif/irnop  pty,raw,echo=0,link=/tmp/crcamif/irnop.dev &
  socat pty,raw,echo=0,link=/tmp/crcamif/line   pty,raw,echo=0,link=/tmp/crcamif/line.dev &
  python3 stubs/devices.py --dut /tmp/crcamif/fr.dev --irnop /tmp/crcamif/irnop.dev \
      --tester /tmp/crcamif/line.dev --images DIR [--profile unit.json] [--cue-file /tmp/crcamif/cue]
Any of --dut/--irnop/--tester may be left out. The line tester sends a start cue for each
empty line on stdin (any other stdin line is sent as typed) and whenever the cue file appears
(it is then deleted). --profile is a JSON object overriding keys of PROFILE below.

Wire format (the project's own; the C# side is WeldaRa/NtdComUtil.cs, NtdSerialCom.cs
and NtdSerialComReceive.cs). Text lines in UTF-8 ending "\n"; ports raw 8N1, baud rate ignored.
  program -> device   CMD <name>[ <argument>]
  device  -> program  RSP <name> <status>[ <argument>]
    <name>: an EnumFRCommand or EnumIRNOPCommand name, or F2USB_<mode> for a write to the
    tester's own register, argument "<register>#<address, 4 hex digits>#<data>".
    <status>: an EnumResultStatusCode name (OK, NG, NA, INSPECT, PROCESS__FAILED__RETRY, Warning).
    The argument is the rest of the line and may hold spaces.
  Images: CAM_SendPicture <path> and CAM_Capture1..3 are answered
          RSP <name> OK <length>  followed by exactly <length> raw bytes (or RSP <name> NG <why>).
  IRNOP: IR_SEND_DATA carries its bytes as hex, two digits each ("3031" = bytes 0x30 0x31);
         IR_GET_STATUS answers "<length hex>#<busy 0|1>#<NOP mode 0|1>#<session 0|1>";
         IR_RECEIVE_DATA answers the IR data received, as its ASCII characters;
         SOUND_HEADPHONE answers "<ampL hex>#<ampR hex>".
  Line tester: it sends the start cue "CMD START"; the program answers "RSP START OK", or
         "RSP START RETRY" to a line that is not a cue (the tester then sends the cue again).
         The program sends a result as "CMD RESULT <f1>,<f2>,..." (fields in RESULT_FIELDS order,
         ids in hex) and awaits no answer.
"""
import argparse
import json
import os
import select
import sys
import time
import tty

PROFILE = {
    "serial": "CRC0000001",
    "mac": "0011223344AA",
    "ems_serial": "EMS0000001",
    "platform": "01",
    "tester_version": "1.00",
    "battery_type": "01",
    "vcell_mv": 4000,              # IF_GetVcellBoard answers mV / 20 in hex
    "battery_remain": 80,          # hex
    "mic_silent": [16, 4, 40],     # ave, min, max; hex on the wire
    "mic_signal": [1200, 300, 2400],
    "mic_sampling_msec": 500,      # IF_MicSamplingSignal hears the tone if it sounds within this time
    "mic_tone_msec": 2000,         # SOUND_MICROPHONE_ON sounds this long
    "headphone_on": 2048,          # level of the channel the DUT plays on
    "headphone_off": 16,           # crosstalk on the other channel
    "cal_data": "1.000000#0.000000#0.000000#0.000000",  # KxEye#KyEye#KxDist#KyDist
    "capture_files": ["capture1.png", "capture2.png", "capture3.png"],  # CAM_Capture1..3 = IN, OL, OR (charts)
}

RESULT_FIELDS = ["targetId", "testId", "testImgKind", "bytesJustLength", "errorCode", "version",
                 "sequenceCrc", "parameterCrc", "testerVersion", "pcName", "cameraSerial", "emsSerial"]


class Devices:
    def __init__(self, args):
        self.profile = dict(PROFILE)
        if args.profile:
            with open(args.profile) as f:
                self.profile.update(json.load(f))
        self.images = args.images
        self.cue_file = args.cue_file
        self.ports = {}          # fd -> role
        self.inbuf = {}
        self.outbuf = {}
        self.pending = []        # (due time, fd, function giving the answer)
        self.playing = None      # headphone channel the DUT plays on: "R" or "L"
        self.remote_key = False
        self.tone = (0.0, 0.0)   # start, end of the microphone tone
        self.nop_mode = False
        self.ir_data = b""
        self.registers = {}
        for role in ("dut", "irnop", "tester"):
            path = getattr(args, role)
            if path:
                fd = os.open(path, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
                tty.setraw(fd)
                self.ports[fd] = role
                self.inbuf[fd] = b""
                self.outbuf[fd] = b""
                setattr(self, role + "_fd", fd)

    def send(self, fd, line, data=b""):
        self.outbuf[fd] += line.encode("utf-8") + b"\n" + data

    def answer(self, name, status, argument=""):
        return "RSP %s %s%s" % (name, status, " " + argument if argument else "")

    def picture(self, name, filename, with_data):
        path = os.path.join(self.images, os.path.basename(filename.replace("\\", "/")))
        if not os.path.isfile(path):
            return self.answer(name, "NG", "no image " + path), b""
        with open(path, "rb") as f:
            data = f.read()
        return self.answer(name, "OK", str(len(data))), data if with_data else b""

    def mic_answer(self, asked):
        heard = self.tone[0] <= time.time() and self.tone[1] >= asked
        return self.answer("IF_MicSamplingSignal", "OK",
                           ",".join("%X" % v for v in self.profile["mic_signal" if heard else "mic_silent"]))

    def dut(self, fd, name, arg):
        p = self.profile
        values = {
            "TESTER_GetVersion": p["tester_version"],
            "IF_GetHNDSNo": p["serial"], "CTR_Get_ModuleNo": p["serial"], "GET_IIC_SERIAL_DATA_STR": p["serial"],
            "CTR_Get_MacAddress": p["mac"], "CTR_Get_EMSSerialNo": p["ems_serial"], "CTR_GetPlatform": p["platform"],
            "IF_GetBatteryType": p["battery_type"],
            "IF_GetVcellBoard": "%X" % (p["vcell_mv"] // 20), "IF_GetBatteryRemain": "%X" % p["battery_remain"],
            "IF_MicSamplingSilent": ",".join("%X" % v for v in p["mic_silent"]),
            "CAM_GET_CAL_DATA": p["cal_data"],
        }
        data = b""
        if name in values:
            line = self.answer(name, "OK", values[name])
        elif name == "IF_MicSamplingSignal":
            asked = time.time()
            self.pending.append((asked + p["mic_sampling_msec"] / 1000.0, fd, lambda: self.mic_answer(asked)))
            return
        elif name == "IF_RemoteKeyTest":
            line = self.answer(name, "OK" if self.remote_key else "NG")
        elif name in ("CAM_GetPictureSize", "CAM_SendPicture"):
            line, data = self.picture(name, arg, name == "CAM_SendPicture")
        elif name in ("CAM_Capture1", "CAM_Capture2", "CAM_Capture3"):
            line, data = self.picture(name, p["capture_files"][int(name[-1]) - 1], True)
        else:
            if name in ("F2USB_DEVICE_CLOSE", "S2USB_DEVICE_CLOSE"):
                self.playing = "R" if name.startswith("F2") else "L"
            elif name in ("F2USB_DEVICE_INIT", "S2USB_DEVICE_INIT"):
                self.playing = None
            elif name == "CAM_SetCalData":
                p["cal_data"] = arg
            elif name.startswith("F2USB_"):
                self.registers[arg.rsplit("#", 1)[0]] = arg.rsplit("#", 1)[-1]
            line = self.answer(name, "OK")
        self.send(fd, line, data)

    def irnop(self, fd, name, arg):
        p = self.profile
        status, value = "OK", ""
        if name == "SET_NOP_MODE":
            self.nop_mode = True
        elif name == "RESET_NOP_MODE":
            self.nop_mode = False
        elif name == "IR_SEND_DATA":
            try:
                self.ir_data = bytes.fromhex(arg)   # the DUT sends it straight back
            except ValueError:
                status, value = "NG", "bad hex"
        elif name == "IR_GET_STATUS":
            n = len(self.ir_data)
            value = "%X#0#%d#%d" % (n, self.nop_mode, n > 0)
        elif name == "IR_RECEIVE_DATA":
            value = self.ir_data.decode("latin-1")
        elif name == "SOUND_HEADPHONE":
            on, off = p["headphone_on"], p["headphone_off"]
            value = "%X#%X" % (on if self.playing == "L" else off, on if self.playing == "R" else off)
        elif name == "SOUND_MICROPHONE_ON":
            self.tone = (time.time(), time.time() + p["mic_tone_msec"] / 1000.0)
        elif name in ("REMOTE_KEY_ON", "REMOTE_KEY_OFF"):
            self.remote_key = name == "REMOTE_KEY_ON"
        else:
            status, value = "NG", "unknown command"
        self.send(fd, self.answer(name, status, value))

    def tester(self, fd, name, arg):
        if name == "RESULT":
            print("[tester] result frame:", flush=True)
            for key, value in zip(RESULT_FIELDS, arg.split(",")):
                print("[tester]   %-16s %s" % (key, value), flush=True)
        elif name == "START":
            print("[tester] start cue answered " + arg, flush=True)
            if arg == "RETRY":
                self.cue()

    def line(self, fd, text):
        role = self.ports[fd]
        print("[%s] <- %s" % (role, text), flush=True)
        words = text.split(" ", 2)
        if role == "tester" and len(words) >= 2:
            self.tester(fd, words[1], words[2] if len(words) > 2 else "")
        elif words[0] == "CMD" and len(words) >= 2:
            getattr(self, role)(fd, words[1], words[2] if len(words) > 2 else "")

    def cue(self, text="CMD START"):
        if hasattr(self, "tester_fd"):
            print("[tester] -> " + text, flush=True)
            self.send(self.tester_fd, text)

    def run(self):
        stdin, stdin_buf = [sys.stdin.fileno()], b""
        while True:
            wait = min([due for due, _, _ in self.pending] + [time.time() + 0.2]) - time.time()
            readable, writable, _ = select.select(list(self.ports) + stdin,
                                                  [fd for fd in self.ports if self.outbuf[fd]], [], max(wait, 0))
            for fd in writable:
                n = os.write(fd, self.outbuf[fd][:65536])
                self.outbuf[fd] = self.outbuf[fd][n:]
            for fd in readable:
                data = os.read(fd, 65536)
                if fd in stdin:
                    stdin, stdin_buf = stdin if data else [], stdin_buf + data
                    while b"\n" in stdin_buf:
                        text, stdin_buf = stdin_buf.split(b"\n", 1)
                        self.cue(text.decode("utf-8", "replace") or "CMD START")
                    continue
                self.inbuf[fd] += data
                while b"\n" in self.inbuf[fd]:
                    text, self.inbuf[fd] = self.inbuf[fd].split(b"\n", 1)
                    self.line(fd, text.decode("utf-8", "replace").rstrip("\r"))
            now = time.time()
            for item in [item for item in self.pending if item[0] <= now]:
                self.pending.remove(item)
                self.send(item[1], item[2]())
            if self.cue_file and os.path.exists(self.cue_file):
                os.remove(self.cue_file)
                self.cue()


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the DUT/F2USB tester, the IRNOP board and the line tester.")
    parser.add_argument("--dut", help="pty end for the DUT behind the F2USB tester")
    parser.add_argument("--irnop", help="pty end for the IRNOP board")
    parser.add_argument("--tester", help="pty end for the line tester")
    parser.add_argument("--images", default=".", help="folder of the DUT's camera images (PNG)")
    parser.add_argument("--profile", help="JSON file overriding the unit profile")
    parser.add_argument("--cue-file", help="a start cue is sent whenever this file appears")
    Devices(parser.parse_args()).run()


if __name__ == "__main__":
    main()
