using System.Text;

/// <summary>
/// Module memory images as the tests write them: identity fields, lengths, wavelength and the two
/// checksums at the places the memory maps give.
/// </summary>
static class Module
{
    /// <summary>SFP lower half: vendor OPTICS CORP, 10 km / 10000 m / OM2 80 / OM1 30 / OM4 50 / OM3 100, 1310 nm.</summary>
    public static byte[] Sfp()
    {
        byte[] m = new byte[256];
        for (int i = 0; i < 256; i++) m[i] = (byte)(0xC0 ^ i);
        Put(m, 0x14, "OPTICS CORP     ");
        Put(m, 0x28, "SFP-LR-1310     ");
        Put(m, 0x44, "SN0001          ");
        Put(m, 0x54, "26121400");
        m[0x0E] = 10; m[0x0F] = 100; m[0x10] = 8; m[0x11] = 3; m[0x12] = 50; m[0x13] = 10;
        m[0x3C] = 0x05; m[0x3D] = 0x1E;
        Sum(m, 0, 0x3F, 0x5F);
        return m;
    }

    /// <summary>XFP and QSFP upper half (same places): 40 km / 200 m / OM2 5 / OM1 6 / OM4 7, 1550 nm.</summary>
    public static byte[] Upper()
    {
        byte[] m = new byte[256];
        for (int i = 0; i < 256; i++) m[i] = (byte)(0x3C ^ i);
        m[127] = 0;
        Put(m, 148, "UPPER VENDOR    ");
        Put(m, 168, "QX-ER-1550      ");
        Put(m, 196, "SN0002          ");
        Put(m, 212, "26121401");
        m[142] = 40; m[143] = 100; m[144] = 5; m[145] = 6; m[146] = 7;
        int raw = (int)(1550 / 0.05);
        m[186] = (byte)(raw >> 8); m[187] = (byte)raw;
        Sum(m, 128, 191, 223);
        return m;
    }

    static void Put(byte[] m, int addr, string text)
    {
        Encoding.ASCII.GetBytes(text).CopyTo(m, addr);
    }

    static void Sum(byte[] m, int start, int first, int second)
    {
        byte a = 0, b = 0;
        for (int i = start; i < first; i++) a += m[i];
        for (int i = first + 1; i < second; i++) b += m[i];
        m[first] = a;
        m[second] = b;
    }

    /// <summary>
    /// Monitoring image for slave A2 (SFP) or A0 (XFP, QSFP; the QSFP thresholds in table 3):
    /// thresholds, live values and flags at the places that the DDM maps of each type give.
    /// </summary>
    public static byte[] Ddm(int type)
    {
        byte[] m = new byte[256];
        int[] limits = type == 0 ? new[] { 0x00, 0x08, 0x10, 0x18, 0x20 }
                     : type == 1 ? new[] { 2, 42, 18, 26, 34 }
                     : new[] { 0x80, 0x90, 0xB8, 0xC0, 0xB0 };
        // Temperature, voltage, bias, TX power, RX power; each high alarm, low alarm, high warning, low warning.
        ushort[][] words =
        {
            new ushort[] { 0x5000, 0xF600, 0x4B00, 0xFB00 },
            new ushort[] { 0x8CA0, 0x7530, 0x88B8, 0x7918 },
            new ushort[] { 0x2710, 0x01F4, 0x1F40, 0x03E8 },
            new ushort[] { 0x2710, 0x03E8, 0x1F40, 0x04E2 },
            new ushort[] { 0x2710, 0x03E8, 0x1F40, 0x04E2 },
        };
        for (int q = 0; q < 5; q++)
            for (int k = 0; k < 4; k++) Word(m, limits[q] + 2 * k, words[q][k]);
        if (type == 0)
        {
            Word(m, 0x60, 0x1980); Word(m, 0x62, 0x80E8); Word(m, 0x64, 0x0FA0); Word(m, 0x66, 0x1388); Word(m, 0x68, 0x07D0);
            m[0x70] = 0x84; m[0x71] = 0x40; m[0x74] = 0x10; m[0x75] = 0x80;
        }
        else if (type == 1)
        {
            Word(m, 96, 0x1980); Word(m, 106, 0x80E8); Word(m, 100, 0x0FA0); Word(m, 102, 0x1388); Word(m, 104, 0x07D0);
            m[80] = 0x84; m[81] = 0x40; m[82] = 0x00; m[83] = 0x90;
        }
        else
        {
            Word(m, 0x16, 0x1980); Word(m, 0x1A, 0x80E8);
            ushort[] bias = { 0x0FA0, 0x1388, 0x1770, 0x1B58 };
            for (int ch = 0; ch < 4; ch++)
            {
                Word(m, 0x2A + 2 * ch, bias[ch]); Word(m, 0x32 + 2 * ch, 0x1388); Word(m, 0x22 + 2 * ch, 0x07D0);
            }
            m[0x06] = 0x80; m[0x07] = 0x10; m[0x0B] = 0x40; m[0x0E] = 0x02; m[0x09] = 0x60;
            m[127] = 3;
        }
        return m;
    }

    static void Word(byte[] m, int addr, ushort value)
    {
        m[addr] = (byte)(value >> 8);
        m[addr + 1] = (byte)value;
    }
}
