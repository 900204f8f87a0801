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
}
