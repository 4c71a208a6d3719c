#!/usr/bin/env python3
"""Writes the game's placeholder content (missing art is blank, sounds are silent) and Content.mgcb.

Run: python3 Content/make_placeholders.py (from anywhere), again whenever the sheets
(src/TextureSetup.cs, the G.TextureSheet numbers in src/Global.cs), the prop tables
(src/PropSetup.*.cs) or the cues (src/SoundManager.cs) change. It writes, under Content/:
  Textures/Blank/*.png       blank PNGs, one per size; every sheet's texture is built from one
  Textures/<folder>/*.xml    the sprite-sheet descriptions TextureSheet.cs reads
  Fonts/*.spritefont         the 8 SpriteFonts, on DejaVu Sans
  Sounds/dtv.xgs, Wave Bank.xwb, Sound Bank.xsb   XACT files in the layout MonoGame 3.8.3 reads
  Shaders/Nuke.xnb           a pass-through pixel shader (MGFX 10, GLSL) adding ExtraR/G/B
  Content.mgcb               builds the textures and fonts, copies everything else
"""
import os, re, struct, zlib

HERE = os.path.dirname(os.path.abspath(__file__))


def src(name):
    with open(os.path.join(HERE, '..', 'src', name), encoding='utf-8-sig') as f:
        return f.read()


def write(rel, data):
    path = os.path.join(HERE, *rel.split('/'))
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, 'wb') as f:
        f.write(data.encode() if isinstance(data, str) else data)


# ---------------------------------------------------------------- names and numbers in the code

def resolver():
    """value(expression) for the constants the code uses: literals and the members of the enums
    and constant classes of Global.cs and PropSetup.Names.cs (e.g. '(int)TextureSystem.ART_MISC1')."""
    table = {}
    for file in ('Global.cs', 'PropSetup.Names.cs'):
        text = re.sub(r'//[^\n]*', '', src(file))
        for holder, body in re.findall(r'(?:enum|class) (\w+)\b[^{;]*\{([^{}]*)\}', text):
            previous = None
            for item in re.split(r'[;,]', body):
                m = re.fullmatch(r'\s*(?:public const \w+ )?(\w+)\s*(?:=\s*(.+?))?\s*', item, re.S)
                if m:
                    table[f'{holder}.{m.group(1)}'] = (holder, m.group(2) or (f'{holder}.{previous} + 1' if previous else '0'))
                    previous = m.group(1)

    def value(expression, holder=None):
        expression = re.sub(r'\((?:short|int|Int16|byte)\)\s*', '', expression).strip()
        if re.fullmatch(r'-?\d+', expression):
            return int(expression)
        if ' + ' in expression:
            left, right = expression.rsplit(' + ', 1)
            return value(left, holder) + value(right, holder)
        parts = [p for p in expression.split('.') if p not in ('G', 'Global', 'PropSetup')]
        owner, text = table['.'.join(parts[-2:]) if len(parts) > 1 else f'{holder}.{parts[0]}']
        return value(text, owner)
    return value


def sheets():
    """(name, folder, kind, frame size, frames its AddAnimation ranges need), TextureSetup order."""
    text = src('TextureSetup.cs')
    found = []
    pattern = r'new TextureSheet\(G\.TextureSheet\.(\w+), @"([^"]+)"(, Vector2\.Zero|, new Vector2\((\d+)f, (\d+)f\))?'
    for m in re.finditer(pattern, text):
        kind = 'xml' if not m.group(3) else 'grid' if m.group(4) else 'whole'
        block = re.split(r'textureSheets\.Add\(|new TextureSheet\(', text[m.end():], 1)[0]
        frames = max([1] + [int(s) + int(n) for s, n in re.findall(r'new FrameRange\((\d+), (\d+)\)', block)])
        found.append((m.group(1), m.group(2).replace('\\', '/'), kind,
                      (int(m.group(4)), int(m.group(5))) if m.group(4) else None, frames))
    return found


# What the code asks of sheets by number outside the prop tables:
# sheet id -> (animation keys, sprites). Editor: 7-11; weapon on the ground: 13; country flags: 25;
# button-mash prompt: 102; loot crate, icons, indicator: 105-107; controller buttons (sprites 0-3 in
# Utilities.DrawButton): 110; turret tripod: 122; cash loot (sprites 1-24 by value, LootProp.Value):
# 177; weapon HUD sprites: 187, 246, 247, and 186, 188 in the shops' weapon lists (DrawWeaponInList);
# shop arrow and smoke: 216, 217; loot type 7: 269; storyboard: 297.
ASKED = {7: ((), 4), 8: ((), 4), 9: ((), 17), 10: ((), 12), 11: ((), 10), 13: ((), 8), 25: ((), 254),
         102: ((), 2), 105: ((37,), 1), 106: ((), 46), 107: ((37,), 1), 110: ((), 4), 122: ((37,), 1),
         177: ((), 25), 186: ((), 23), 187: ((), 23), 188: ((), 23), 216: ((37,), 1), 217: ((46,), 1),
         246: ((), 23), 247: ((), 23), 269: ((), 4), 297: ((), 22)}


def asked(value):
    """Sheet id -> (set of animation keys, sprites): ASKED plus the animations the projectile,
    splatter and particle templates (PropSetup.Projectiles, Splatters and ParticleSystems;
    particle kinds' sheets in Categories) play on their sheets. A projectile that names no animation uses ProjectileProp's default key, 59."""
    result = {sheet: (set(keys), sprites) for sheet, (keys, sprites) in ASKED.items()}
    kinds = dict(re.findall(r'case ParticleCat\.(\w+):[^:]*?SetTextureSheet\((.+?)\);', src('PropSetup.Categories.cs')))
    for file in ('PropSetup.Projectiles.cs', 'PropSetup.Splatters.cs', 'PropSetup.ParticleSystems.cs'):
        for template in re.split(r'\bnew \w+Prop\(\)', src(file))[1:]:
            used = (re.findall(r'\.SetTextureSheet\((.+?)\);', template)
                    or [kinds[k] for k in re.findall(r'ApplyParticleCat\(PropSetup\.ParticleCat\.(\w+)', template) if k in kinds])
            keys = re.findall(r'\.Animations\.Add\((.+?)\);', template) + re.findall(r'\.AnimationName = (.+?);', template)
            if file == 'PropSetup.Projectiles.cs' and not keys:
                keys = ['59']
            for sheet in used[-1:]:
                result.setdefault(value(sheet), (set(), 1))[0].update(value(key) for key in keys)
    return result


# ---------------------------------------------------------------- sprite-sheet descriptions

XML_CELL = 64   # every sprite of an XML sheet is this square at (0,0) of a blank texture
FRAMES = 8      # frames of an animation the code only plays


def sprite_xml(special, animations, sprites=1):
    """A description as TextureSheet.cs reads it: each (An, Action, frames) of animations gets
    the next sprite numbers; without animations there are just `sprites` sprites."""
    lines = ['<?xml version="1.0" encoding="utf-8"?>',
             f'<spriteSheet UsesAnimation="{"true" if animations else "false"}"'
             + (f' SpecialAnimation="{special}"' if special else '') + '>']
    number = 0
    for an, action, frames in animations or [(None, None, sprites)]:
        for _ in range(frames):
            extra = (f' An="{an}"' if an else '') + (f' Action="{action}"' if action else '')
            lines.append(f'  <sprite No="{number}" W="{XML_CELL}" H="{XML_CELL}" Cx="{XML_CELL // 2}" Cy="{XML_CELL // 2}"{extra}/>')
            number += 1
    return '\n'.join(lines + ['</spriteSheet>', ''])


def player_animations(value):
    """Legs, death and, for every player and field weapon (PropSetup.Weapons.cs), its actions. A
    weapon's An is its class name, which TextureSheet.cs parses as a G.PropName value."""
    animations = [('legs_start', None, 4), ('legs_walk', None, 8), ('legs_sidestep_left', None, 8),
                  ('legs_sidestep_right', None, 8), ('legs_kick', None, 4), ('death1', None, 8)]
    for weapon in re.findall(r'#region (?:Player|Field) Class[^\n]*\n[^#]*?b\.ClassName = (WeaponTypeName\.\w+);',
                             src('PropSetup.Weapons.cs')):
        an = str(value(weapon))
        animations += [(an, 'aim', 2)] + [(an, action, 1) for action in ('fire', 'fireAlt', 'reload', 'reloadLoop', 'reloadEnd')]
    return animations


def monster_animations(value):
    """Monster sheet id -> {An: frames}, from the monster templates (PropSetup.Monsters.cs) drawn with the
    sheet: the melee and ranged attack keys with frames up to their hit frames (MonsterProp hits
    on Start + MeleeHitFrame / RangeHitFrame) and the arise."""
    needs = {}
    for template in src('PropSetup.Monsters.cs').split('new MonsterProp()')[1:]:
        def field(name, default):
            return (re.findall(r'p\.' + name + r'\s*=\s*([^;]+);', template) or [default])[0].strip()
        sheet = needs.setdefault(value(re.search(r'SetTextureSheet\((.+?)\);', template).group(1)), {})
        melee, ranged = field('AttackAnimation', 'ZOMBIE_ATTACK'), field('AttackAnimation_Range', '-1')
        for key, frames in ((melee, int(field('MeleeHitFrame', '1')) + 1),
                            (melee if ranged == '-1' else ranged, int(field('RangeHitFrame', '0')) + 1),
                            ('ZOMBIE_ARISE_A' if field('HasArise', 'false') == 'true' else None, FRAMES)):
            if key:
                sheet[key] = max(sheet.get(key, 0), frames)
    # The psycho boss is moved onto other sheets as it loses its arms, keeping its animation.
    text = src('MonsterProp.cs')
    for m in re.finditer(r'PropTexture\.Sheet == (\(short\)G\.TextureSheet\.\w+)', text):
        for swapped in re.findall(r'SetTextureSheet\((.+?)\);', re.split(r'\n        \S[^\n]*\(', text[m.end():], 1)[0]):
            for key, frames in needs.get(value(m.group(1)), {}).items():
                sheet = needs.setdefault(value(swapped), {})
                sheet[key] = max(sheet.get(key, 0), frames)
    return needs


def descriptions(value, asks):
    """Sheet name -> XML text, for the sheets TextureSetup builds with the two-argument constructor.
    Monsters: a walk, their attacks and arise, the dead splatters (CreateMasterDeadSplatter)."""
    player, monsters = player_animations(value), monster_animations(value)
    result = {}
    for name, folder, kind, frame, frames in sheets():
        sheet = value('TextureSheet.' + name)
        keys, sprites = asks.get(sheet, (set(), 1))
        if kind == 'xml' and folder == 'Props/Player':
            result[name] = sprite_xml('Player', player)
        elif kind == 'xml' and folder == 'Props/Monsters':
            named = [('WALK_FORWARD', FRAMES)] + list(monsters.get(sheet, {}).items()) + [(f'DEAD_SPLATTER_{i}', 1) for i in range(4)]
            numbers = {value(an if an.isdigit() else ('Animation.' if an.startswith(('WALK', 'DEAD')) else 'PropName.') + an)
                       for an, _ in named}
            named += [(str(key), FRAMES) for key in sorted(keys - numbers)]
            result[name] = sprite_xml('Monster', [(an, None, n) for an, n in named])
        elif kind == 'xml':
            result[name] = sprite_xml(None, [(str(key), None, FRAMES) for key in sorted(keys)], sprites)
    return result


# ---------------------------------------------------------------- textures

MAP_SIZE = 3072     # world size = map texture size (Map.LoadMap); the map zones assume 3072
TILE_SIZE = 256     # the map's tile (Map.SetUpNewMap); the editor's 26/27 buttons cycle sheets of this sprite size
WHOLE_SIZE = 16     # any other sheet drawn whole is only drawn
WHITE = ('WHITE_PIXEL', 'WHITE_MAIN', 'WHITE_HIGHLIGHT', 'onePixel')   # stretched and tinted (not WHITE_SECOND: drawn over the HUD's health bar)
# What a screen draws first, as nothing clears the back buffer: opaque, screen-sized (maps: map-sized).
# Menus: BLACKSCREEN, map end: ICEFIELD, shop: WAREHOUSE, play: the map's ground MAP_S07 (Map.DrawTerrain layer 0).
BLACK = ('BLACKSCREEN', 'ICEFIELD', 'WAREHOUSE', 'MAP_S07')
TILES = ('SAND_FLOOR', 'WORLD_FLOOR')    # the ground the map editor paints tiles from


def png(w, h, rgba):
    """A 1-bit paletted PNG of one colour."""
    def chunk(kind, body):
        return struct.pack('>I', len(body)) + kind + body + struct.pack('>I', zlib.crc32(kind + body))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 1, 3, 0, 0, 0))
            + chunk(b'PLTE', bytes(rgba[:3])) + chunk(b'tRNS', bytes(rgba[3:]))
            + chunk(b'IDAT', zlib.compress((b'\0' + bytes((w + 7) // 8)) * h, 9)) + chunk(b'IEND', b''))


def texture_size(name, folder, kind, frame, cells):
    """XML sheets: one cell. Whole sheets: tiny, maps 3072, screen backgrounds 1280x720, ground tiles 256.
    Grids: enough cells, in rows <= 4096."""
    if kind == 'xml':
        return XML_CELL, XML_CELL
    if kind == 'whole':
        return ((MAP_SIZE, MAP_SIZE) if folder == 'Maps' else (1280, 720) if name in BLACK
                else (TILE_SIZE, TILE_SIZE) if name in TILES else (WHOLE_SIZE, WHOLE_SIZE))
    columns = max(1, min(cells, 4096 // frame[0]))
    return frame[0] * columns, frame[1] * -(-cells // columns)


# ---------------------------------------------------------------- sounds

def xact(cues):
    """dtv.xgs, Wave Bank.xwb, Sound Bank.xsb: every cue plays one 0.1 s silent 16-bit mono wave;
    music and ambience loop. Layouts: MonoGame 3.8.3 Audio/Xact (AudioEngine, AudioCategory,
    RpcVariable, WaveBank, SoundBank, XactSound, XactClip, PlayWaveEvent), little-endian."""
    categories = ['Global', 'Default', 'Music', 'Sound', 'Voice']
    variables = [('Vol', 1, 0, 1), ('ChopperVol', 1, 0, 1), ('DistractionVol', 1, 0, 1), ('DistractionPitch', 0, -1, 0)]
    names = lambda items: b''.join(n.encode() + b'\0' for n in items)

    cat_at = 77
    var_at = cat_at + 10 * len(categories)
    cat_names_at = var_at + 13 * len(variables)
    var_names_at = cat_names_at + len(names(categories))
    xgs = struct.pack('<4sHHHQBHHHHHHHII4IIIIII', b'XGSF', 46, 42, 0, 0, 1, len(categories), len(variables),
                      0, 0, 0, 0, 0, cat_at, var_at, 0, 0, 0, 0, cat_names_at, var_names_at, 0, 0, 0)
    for _ in categories:    # no instance limit, no fades, 0 dB, public
        xgs += struct.pack('<BHHBHBB', 0xFF, 0, 0, 0, 0, 0xB4, 0x02)
    for _, initial, low, high in variables:    # public, one per cue instance
        xgs += struct.pack('<Bfff', 0x05, initial, low, high)
    xgs += names(categories) + names(v[0] for v in variables)

    samples = 2205    # 0.1 s at 22050 Hz
    wave_format = 0 | 1 << 2 | 22050 << 5 | 2 << 23 | 1 << 31    # PCM, mono, block align 2, 16-bit
    xwb = struct.pack('<4sii10i', b'WBND', 46, 44, 52, 96, 148, 24, 0, 0, 0, 0, 172, 2 * samples)
    xwb += struct.pack('<ii64siiiiQ', 0, 1, b'Wave Bank', 24, 0, 4, 0, 0)
    xwb += struct.pack('<6I', samples << 4, wave_format, 0, 2 * samples, 0, 0) + bytes(2 * samples)

    # Each Options volume row sets one category (ScreenOptions): music cues go with the music row,
    # ambience with the ambience row, everything else with the sound effects row.
    row = dict(re.findall(r'case \(int\)Options\.(\w+)Vol:.*?CatVolumeDown\(\(int\)G\.SoundCat\.(\w+)', src('ScreenOptions.cs'), re.S))

    def sound(cue):
        return (categories.index(row['Music'] if cue.startswith('music_') else row['Ambiance'] if cue.startswith('amb_') else row['SoundFx']),
                cue.startswith(('music_', 'amb_')))
    sounds = sorted({sound(cue) for cue in cues})
    cues_at = 74 + 64
    sounds_at = cues_at + 5 * len(cues)
    xsb = struct.pack('<4sHHHQBHHHHBHHHIII3II3I', b'SDBK', 46, 43, 0, 0, 1, len(cues), 0, 0, len(cues), 1,
                      len(sounds), len(names(cues)), 0, cues_at, 0, sounds_at + 36 * len(sounds), 0, 0, 0, 74, 0, 0, 0)
    xsb += struct.pack('<64s', b'Wave Bank')
    for cue in cues:    # simple cues
        xsb += struct.pack('<BI', 0, sounds_at + 36 * sounds.index(sound(cue)))
    for category, loop in sounds:    # a complex sound: one clip, one PlayWave event (loop count 255: forever)
        at = len(xsb)
        xsb += struct.pack('<BHBhBHB', 1, category, 0xB4, 0, 0, 0, 1)
        xsb += struct.pack('<BIHH', 0xB4, at + 19, 0, 0)
        xsb += struct.pack('<BIHBBHBBI', 1, 1, 0, 0, 0, 0, 0, 255 if loop else 0, 0)
    return xgs, xwb, xsb + names(cues)


# ---------------------------------------------------------------- shader

NUKE_PS = b'''#ifdef GL_ES
precision mediump float;
precision mediump int;
#endif

uniform vec4 ps_uniforms_vec4[1];
uniform sampler2D ps_s0;
varying vec4 vFrontColor;
varying vec4 vTexCoord0;

void main()
{
	vec4 c = texture2D(ps_s0, vTexCoord0.xy) * vFrontColor;
	gl_FragColor = vec4(c.rgb + ps_uniforms_vec4[0].xyz, c.a);
}
'''


def string(s):
    """BinaryWriter.Write(string) of a short string: its length byte, then the bytes."""
    return bytes([len(s)]) + s.encode()


def nuke_xnb():
    """The XNB Content.Load<Effect> reads: an MGFX 10 OpenGL effect (MonoGame 3.8.3 Effect.ReadEffect)
    with technique Default, one pass with this pixel shader only (SpriteBatch gives the vertex
    shader), ExtraR/G/B at bytes 0/4/8 of the shader's uniforms, the drawn texture in sampler 0."""
    body = struct.pack('<i', 1) + string('ps_uniforms_vec4') + struct.pack('<hi', 16, 3)
    body += b''.join(struct.pack('<iH', i, 4 * i) for i in range(3))
    body += struct.pack('<i?i', 1, False, len(NUKE_PS)) + NUKE_PS
    body += struct.pack('<BBBB?', 1, 0, 0, 0, False) + string('ps_s0') + struct.pack('<BBBB', 3, 1, 0, 0)
    body += struct.pack('<i', 4)
    for name in ('ExtraR', 'ExtraG', 'ExtraB'):    # float scalars, initially 0
        body += struct.pack('<BB', 0, 3) + string(name) + string('') + struct.pack('<iBBiif', 0, 1, 1, 0, 0, 0)
    body += struct.pack('<BB', 3, 7) + string('Texture') + string('') + struct.pack('<iBBii', 0, 0, 0, 0, 0)
    body += struct.pack('<i', 1) + string('Default') + struct.pack('<ii', 0, 1)
    body += string('P0') + struct.pack('<iii???', 0, -1, 0, False, False, False)
    mgfx = b'MGFX' + struct.pack('<BBI', 10, 0, zlib.crc32(body)) + body + b'MGFX'
    content = (b'\x01' + string('Microsoft.Xna.Framework.Content.EffectReader, MonoGame.Framework')
               + struct.pack('<iBBi', 0, 0, 1, len(mgfx)) + mgfx)
    return b'XNBd' + struct.pack('<BBi', 5, 0, 10 + len(content)) + content


# ---------------------------------------------------------------- fonts

def spritefont(size, style):
    return f'''<?xml version="1.0" encoding="utf-8"?>
<XnaContent xmlns:Graphics="Microsoft.Xna.Framework.Content.Pipeline.Graphics">
  <Asset Type="Graphics:FontDescription">
    <FontName>DejaVu Sans</FontName>
    <Size>{size}</Size>
    <Spacing>0</Spacing>
    <UseKerning>true</UseKerning>
    <Style>{style}</Style>
    <DefaultCharacter>?</DefaultCharacter>
    <CharacterRegions>
      <CharacterRegion>
        <Start>&#32;</Start>
        <End>&#126;</End>
      </CharacterRegion>
    </CharacterRegions>
  </Asset>
</XnaContent>
'''


# ---------------------------------------------------------------- all

def main():
    value = resolver()
    asks = asked(value)
    mgcb = ['# Written by make_placeholders.py', '/platform:DesktopGL', '/profile:HiDef', '/compress:True', '',
            '/importer:FontDescriptionImporter', '/processor:FontDescriptionProcessor',
            '/processorParam:TextureFormat=Color']
    for size in (14, 18, 19, 30):
        for suffix, style in (('r', 'Regular'), ('b', 'Bold')):
            write(f'Fonts/Size_{size}_{suffix}.spritefont', spritefont(size, style))
            mgcb.append(f'/build:Fonts/Size_{size}_{suffix}.spritefont')

    mgcb += ['', '/importer:TextureImporter', '/processor:TextureProcessor', '/processorParam:ColorKeyEnabled=False',
             '/processorParam:GenerateMipmaps=False', '/processorParam:TextureFormat=Color']
    textures = [(name, folder, texture_size(name, folder, kind, frame, max(frames, asks.get(value('TextureSheet.' + name), ((), 1))[1])))
                for name, folder, kind, frame, frames in sheets()]
    textures += [('screen_company_logo', 'Screens/Graphics', (WHOLE_SIZE, WHOLE_SIZE)), ('onePixel', 'Screens/Shared', (1, 1))]
    blanks = set()
    for name, folder, (w, h) in sorted(textures, key=lambda t: t[2] == (MAP_SIZE, MAP_SIZE)):
        blank = f'Textures/Blank/{w}x{h}{"_white" if name in WHITE else "_black" if name in BLACK else ""}.png'
        if blank not in blanks:
            blanks.add(blank)
            write(blank, png(w, h, (255, 255, 255, 255) if name in WHITE else (0, 0, 0, 255) if name in BLACK else (0, 0, 0, 0)))
        if w == MAP_SIZE and '/processorParam:TextureFormat=Color16Bit' not in mgcb:
            mgcb.append('/processorParam:TextureFormat=Color16Bit')    # half the memory of Color
        mgcb.append(f'/build:{blank};Textures/{folder}/{name}.png')

    mgcb.append('')
    xml = descriptions(value, asks)
    for name, folder, kind, frame, frames in sheets():
        if kind == 'xml':
            write(f'Textures/{folder}/{name}.xml', xml[name])
            mgcb.append(f'/copy:Textures/{folder}/{name}.xml')

    cues = []
    for cue in re.findall(r'CueStrings\.Add\(\(int\)G\.Sound\.\w+, "(\w+)"\)', src('SoundManager.cs')):
        if cue not in cues:
            cues.append(cue)
    for name, data in zip(('dtv.xgs', 'Wave Bank.xwb', 'Sound Bank.xsb'), xact(cues)):
        write('Sounds/' + name, data)
        mgcb.append('/copy:Sounds/' + name)

    write('Shaders/Nuke.xnb', nuke_xnb())
    mgcb.append('/copy:Shaders/Nuke.xnb')
    write('Content.mgcb', '\n'.join(mgcb) + '\n')


if __name__ == '__main__':
    main()
