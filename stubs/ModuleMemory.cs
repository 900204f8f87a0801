// Stand-in for the optical module (SFP, XFP, QSFP) on the I2C bus behind the adapters: it answers
// at slave addresses 0xA0 and 0xA2, 256 bytes each. Byte 127 of a slave selects the page shown at
// 128..255, as the XFP and QSFP tables do. Shared by the CP2112 stand-in and the adapter stand-in.
using System;

namespace ModuleStandIn
{
    public class ModuleMemory
    {
        private readonly byte[][] slaves = { new byte[128 * 257], new byte[128 * 257] };

        private byte[] Slave(int slaveAddr)
        {
            if (slaveAddr == 0xA0) return slaves[0];
            if (slaveAddr == 0xA2) return slaves[1];
            return null;
        }

        private static int Index(byte[] mem, int addr)
        {
            addr &= 0xFF;
            return addr < 128 ? addr : 128 * (mem[127] + 1) + addr - 128;
        }

        /// <summary>Bytes from start on, the address wrapping after 255; null when no slave answers.</summary>
        public byte[] Read(int slaveAddr, int start, int count)
        {
            lock (slaves)
            {
                byte[] mem = Slave(slaveAddr);
                if (mem == null) return null;
                byte[] result = new byte[count];
                for (int i = 0; i < count; i++) result[i] = mem[Index(mem, start + i)];
                return result;
            }
        }

        /// <summary>Stores the bytes from start on; false when no slave answers.</summary>
        public bool Write(int slaveAddr, int start, byte[] data, int offset, int count)
        {
            lock (slaves)
            {
                byte[] mem = Slave(slaveAddr);
                if (mem == null) return false;
                for (int i = 0; i < count; i++) mem[Index(mem, start + i)] = data[offset + i];
                return true;
            }
        }
    }
}
