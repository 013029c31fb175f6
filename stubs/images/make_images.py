# Makes the camera test images (plain python3, no packages): the white fields and charts that the
# DUT stand-in serves from this folder, plus the chart templates (CR_CAM_IF/Chart) and the
# judgement dialog's limit samples (CR_CAM_IF/LimitSample) that ship with the program.
# The PNGs are committed; run this only to remake them: python3 stubs/images/make_images.py
import math, os, struct, zlib

HERE = os.path.dirname(os.path.abspath(__file__))
APP = os.path.join(HERE, '..', '..', 'CR_CAM_IF')
W, H = 640, 480
BLACK, RED, GREEN, BLUE = (0, 0, 0), (255, 0, 0), (0, 255, 0), (0, 0, 255)
# Mark centres in template order: 0 top-left, 1 bottom-right, 2 top-right, 3 bottom-left.
MARKS = [(100, 90), (540, 390), (540, 90), (100, 390)]
SHAPES = [lambda u, v: max(abs(u), abs(v)) < 16 and min(abs(u), abs(v)) < 4,     # plus
          lambda u, v: max(abs(u), abs(v)) < 16 and abs(abs(u) - abs(v)) < 4,    # x
          lambda u, v: 9 < math.hypot(u, v) < 15,                                 # ring
          lambda u, v: u * v > 0 and max(abs(u), abs(v)) < 15]                    # two squares

def chart(x, y):
    for (cx, cy), shape in zip(MARKS, SHAPES):
        if abs(x - cx) < 20 and abs(y - cy) < 20:
            return RED if shape(x - cx, y - cy) else BLACK
    # 8 x 5 squares of 40 px (7 x 4 inner corners), green on black, centred on (320, 240).
    if 160 <= x < 480 and 140 <= y < 340:
        return GREEN if (int(x - 160) // 40 + int(y - 140) // 40) % 2 == 0 else BLACK
    # Resolution bars, 2 px red on black, between the marks and the board (black to the
    # parallax step's green extraction).
    if 130 <= x < 510 and (104 <= y < 132 or 348 <= y < 376):
        return RED if int(x) // 2 % 2 == 0 else BLACK
    if 140 <= y < 340 and (126 <= x < 154 or 486 <= x < 514):
        return RED if int(y) // 2 % 2 == 0 else BLACK
    # Colour patches below the board, outside the parallax step's mask.
    if 425 <= y < 461:
        for x0, colour in ((250, RED), (302, GREEN), (354, BLUE)):
            if x0 <= x < x0 + 36:
                return colour
    return BLACK

def moved(angle, tx, ty):
    # The chart as a camera sees it turned by angle degrees (clockwise on screen) about its
    # centre and shifted by (tx, ty) pixels.
    c, s = math.cos(math.radians(angle)), math.sin(math.radians(angle))
    def f(x, y):
        u, v = x - 320 - tx, y - 240 - ty
        return chart(320 + c * u + s * v, 240 - s * u + c * v)
    return f

def white(level, cx, cy, stain=0):
    def f(x, y):
        v = level - 45 * ((x - cx) ** 2 + (y - cy) ** 2) / 400.0 ** 2
        v -= stain * math.exp(-((x - 420) ** 2 + (y - 170) ** 2) / (2 * 7.0 ** 2))
        return (v, v, v)
    return f

def render(f, w=W, h=H, taps=(0.5,)):
    n = len(taps) ** 2
    rows = []
    for y in range(h):
        row = []
        for x in range(w):
            acc = [0, 0, 0]
            for dy in taps:
                for dx in taps:
                    for i, c in enumerate(f(x + dx, y + dy)):
                        acc[i] += c
            row += [max(0, min(255, int(a / n + 0.5))) for a in acc]
        rows.append(row)
    return rows

def png(path, rows):
    # 8-bit RGB, each row with PNG filter 1 (difference to the pixel on the left).
    data = b''.join(b'\x01' + bytes((r[i] - (r[i - 3] if i >= 3 else 0)) & 255 for i in range(len(r))) for r in rows)
    chunk = lambda t, d: struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d))
    with open(path, 'wb') as f:
        f.write(b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', len(rows[0]) // 3, len(rows), 8, 2, 0, 0, 0))
                + chunk(b'IDAT', zlib.compress(data, 9)) + chunk(b'IEND', b''))

AA = (0.25, 0.75)
for name, f in (('IN_CHART', moved(0, 0, 0)), ('OL_CHART', moved(-0.3, -5, 2)), ('OR_CHART', moved(0.4, 5, -2))):
    rows = render(f, taps=AA)
    png(os.path.join(HERE, name + '.png'), rows)
    if name == 'IN_CHART':
        for k, (cx, cy) in enumerate(MARKS):
            png(os.path.join(APP, 'Chart', 'Pattern%d.png' % (k + 1)), [r[(cx - 20) * 3:(cx + 20) * 3] for r in rows[cy - 20:cy + 20]])
for name, f in (('IN_WHITE', white(235, 320, 240)), ('OL_WHITE', white(232, 312, 244)), ('OR_WHITE', white(238, 328, 236)),
                ('STAIN_WHITE', white(235, 320, 240, stain=40))):
    png(os.path.join(HERE, name + '.png'), render(f))
png(os.path.join(APP, 'LimitSample', 'CheckStain.png'), render(white(235, 320, 240, stain=20)))
png(os.path.join(APP, 'LimitSample', 'CheckResolution.png'),
    render(lambda x, y: chart(80 + x / 2.0, 70 + y / 2.0), taps=(-6, -2, 2, 6)))
