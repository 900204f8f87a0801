/*
 * Address table of MAC and IP fields in the same start-and-end style as the SFP and QSFP tables.
 */
namespace UniversalProgram
{
    class SFPSLA
    {
        public SFPSLA() { }

        /// <summary>
        /// Derives from SFP, not from SFPSLA or SFP.BasicRegister, so it holds only these five
        /// ranges; counted inclusively, MAC ranges span six addresses and IP ranges four.
        /// </summary>
        public class BasicRegister : SFP
        {
            readonly int[] macGateway = { 0x80, 0x85 };
            readonly int[] macSla = { 0x90, 0x95 };


            readonly int[] ipSla = { 0xA0, 0xA3 };
            readonly int[] ipServerSla = { 0xB0, 0xB3 };

            readonly int[] ipGateway = { 0xC0, 0xC3 };

            public int[] getMacGateway { get { return this.macGateway; } }
            public int[] getMacSla { get { return this.macSla; } }
            public int[] GetIpSla { get { return this.ipSla; } }
            public int[] GetIpServerSla { get { return this.ipServerSla; } }
            public int[] GetIpGateway { get { return this.ipGateway; } }
            
        }
    }
}
