/*
 * Address tables for a QSFP module's memory: which byte addresses hold thresholds, live monitor
 * values, alarm and warning flags, and identity fields. Nothing here talks to hardware.
 * ThresholdValues and DdmValues carry slave address 0xA0 and a table number, 3 for thresholds and
 * null for live values, while BasicRegister carries only addresses. Each nested class derives from
 * the empty QSFP class, and every getter returns the instance's own array, so writing into a
 * returned array changes that instance's table.
 */
using System;

namespace UniversalProgram
{
    class QSFP
    {
        public QSFP(){ }

        public class ThresholdValues : QSFP
        {
            /// <summary>
            /// Same 0xA0 as DdmValues; SFP's tables use 0xA2.
            /// </summary>
            readonly int AddrSlave = 0xA0;
            readonly Nullable<int> AddrTable = 3;

            /// <summary>
            /// Each threshold is a pair of consecutive addresses; temperature runs 0x80 to 0x87 in
            /// the order high alarm, low alarm, high warning, low warning, and every other quantity
            /// repeats that order.
            /// </summary>
            int[] TempHighAlarm = { 0x80, 0x81 };
            int[] TempLowAlarm = { 0x82, 0x83 };
            int[] TempHighWarn = { 0x84, 0x85 };
            int[] TempLowWarn = { 0x86, 0x87 };


            /// <summary>
            /// Voltage takes 0x90 to 0x97; 0x88 to 0x8F are not in this table.
            /// </summary>
            int[] VoltHighAlarm = { 0x90, 0x91 };
            int[] VoltLowAlarm = { 0x92, 0x93 };
            int[] VoltHighWarn = { 0x94, 0x95 };
            int[] VoltLowWarn = { 0x96, 0x97 };

            /// <summary>
            /// TxBias starts at 0xB8, right after RxPwr at 0xB0 to 0xB7, so address order differs
            /// from field order here.
            /// </summary>
            int[] TxBiasHighAlarm = { 0xB8, 0xB9 };
            int[] TxBiasLowAlarm = { 0xBA, 0xBB };
            int[] TxBiasHighWarn = { 0xBC, 0xBD };
            int[] TxBiasLowWarn = { 0xBE, 0xBF };

            /// <summary>
            /// TxPwr follows TxBias directly, 0xC0 to 0xC7.
            /// </summary>
            int[] TxPwrHighAlarm = { 0xC0, 0xC1 };
            int[] TxPwrLowAlarm = { 0xC2, 0xC3 };
            int[] TxPwrHighWarn = { 0xC4, 0xC5 };
            int[] TxPwrLowWarn = { 0xC6, 0xC7 };

            int[] RxPwrHighAlarm = { 0xB0, 0xB1 };
            int[] RxPwrLowAlarm = { 0xB2, 0xB3 };
            int[] RxPwrHighWarn = { 0xB4, 0xB5 };
            int[] RxPwrLowWarn = { 0xB6, 0xB7 };


            #region свойство чтения
            public int getValueAddrSlave { get { return this.AddrSlave;} }
            public Nullable<int> getValueAddrTable{ get { return this.AddrTable; } }

            public int[] getTempHighAlarm { get { return this.TempHighAlarm; } }
            public int[] getTempLowAlarm { get { return this.TempLowAlarm; } }
            public int[] getTempHighWarn { get { return this.TempHighWarn; } }
            public int[] getTempLowWarn { get { return this.TempLowWarn; } }


            public int[] getVoltHighAlarm { get { return this.VoltHighAlarm; } }
            public int[] getVoltLowAlarm { get { return this.VoltLowAlarm; } }
            public int[] getVoltHighWarn { get { return this.VoltHighWarn; } }
            public int[] getVoltLowWarn { get { return this.VoltLowWarn; } }

            public int[] getTxBiasHighAlarm { get { return this.TxBiasHighAlarm; } }
            public int[] getTxBiasLowAlarm { get { return this.TxBiasLowAlarm; } }
            public int[] getTxBiasHighWarn { get { return this.TxBiasHighWarn; } }
            public int[] getTxBiasLowWarn { get { return this.TxBiasLowWarn; } }

            public int[] getTxPwrHighAlarm { get { return this.TxPwrHighAlarm; } }
            public int[] getTxPwrLowAlarm { get { return this.TxPwrLowAlarm; } }
            public int[] getTxPwrHighWarn { get { return this.TxPwrHighWarn; } }
            public int[] getTxPwrLowWarn { get { return this.TxPwrLowWarn; } }

            public int[] getRxPwrHighAlarm { get { return this.RxPwrHighAlarm; } }
            public int[] getRxPwrLowAlarm { get { return this.RxPwrLowAlarm; } }
            public int[] getRxPwrHighWarn { get { return this.RxPwrHighWarn; } }
            public int[] getRxPwrLowWarn { get { return this.RxPwrLowWarn; } }
            #endregion
        }

        public class DdmValues : QSFP
        {
            /// <summary>
            /// Same slave as ThresholdValues but a null table number.
            /// </summary>
            readonly int AddrSlave = 0xA0;
            readonly Nullable<int> AddrTable = null;

            /* return list {Addr1, Addr2} */
            int[] Temperature = { 0x16, 0x17 };
            /// <summary>
            /// With temperature at 0x16 and 0x17, voltage is the next two-address value; 0x18 and
            /// 0x19 are not listed.
            /// </summary>
            int[] Voltage = { 0x1A, 0x1B };
            /// <summary>
            /// Per-lane quantities hold eight consecutive addresses; taken as two-address pairs
            /// they give four values, matching the four _ch flag entries, so TxBias runs from
            /// 0x2A-0x2B to 0x30-0x31. RxPwr at 0x22 to 0x29 comes before TxBias in memory.
            /// </summary>
            int[] TxBias = { 0x2A, 0x2B, 0x2C, 0x2D, 0x2E, 0x2F, 0x30, 0x31};
            int[] TxPwr = { 0x32, 0x33, 0x34, 0x35, 0x36, 0x37,0x38, 0x39};
            int[] RxPwr = { 0x22, 0x23, 0x24, 0x25, 0x26, 0x27,0x28, 0x29 };


            /* return list{Addr, firstBit, lastBit *} */
            int[] TempAlarmWarnin = { 0x06, 0x07, 0x04 };
            /// <summary>
            /// Voltage flags use the upper four bits of 0x07, the byte after temperature's 0x06.
            /// </summary>
            int[] VoltAlarmWarnin = { 0x07, 0x07, 0x04 };

            /// <summary>
            /// Two lanes share each flag byte: the odd lane in bits 7 to 4, the even lane in bits 3
            /// to 0, so 0x0B covers lanes 1 and 2 and 0x0C lanes 3 and 4. The first bit is the
            /// higher, so ranges count downward.
            /// </summary>
            int[] TxBiasAlarmWarnin_ch1 = { 0x0B, 0x07, 0x04 };
            int[] TxBiasAlarmWarnin_ch2 = { 0x0B, 0x03, 0x00 };
            int[] TxBiasAlarmWarnin_ch3 = { 0x0C, 0x07, 0x04 };
            int[] TxBiasAlarmWarnin_ch4 = { 0x0C, 0x03, 0x00 };

            int[] TxPwrAlarmWarnin_ch1 = { 0x0D, 0x07, 0x04 };
            int[] TxPwrAlarmWarnin_ch2 = { 0x0D, 0x03, 0x00 };
            int[] TxPwrAlarmWarnin_ch3 = { 0x0E, 0x07, 0x04 };
            int[] TxPwrAlarmWarnin_ch4 = { 0x0E, 0x03, 0x00 };

            /// <summary>
            /// RxPwr flags come first in memory, 0x09 and 0x0A, before TxBias at 0x0B and 0x0C and
            /// TxPwr at 0x0D and 0x0E.
            /// </summary>
            int[] RxPwrAlarmWarnin_ch1 = { 0x09, 0x07, 0x04 };
            int[] RxPwrAlarmWarnin_ch2 = { 0x09, 0x03, 0x00 };
            int[] RxPwrAlarmWarnin_ch3 = { 0x0A, 0x07, 0x04 };
            int[] RxPwrAlarmWarnin_ch4 = { 0x0A, 0x03, 0x00 };


            #region свойство чтения

            // === Alarm Warnin
            public int[] getTempAlarmWarnin { get { return this.TempAlarmWarnin; } }
            public int[] getVoltAlarmWarnin { get { return this.VoltAlarmWarnin; } }
            public int[] getTxBiasAlarmWarnin_ch1 { get { return this.TxBiasAlarmWarnin_ch1; } }
            public int[] getTxBiasAlarmWarnin_ch2 { get { return this.TxBiasAlarmWarnin_ch2; } }
            public int[] getTxBiasAlarmWarnin_ch3 { get { return this.TxBiasAlarmWarnin_ch3; } }
            public int[] getTxBiasAlarmWarnin_ch4 { get { return this.TxBiasAlarmWarnin_ch4; } }

            public int[] getTxPwrAlarmWarnin_ch1 { get { return this.TxPwrAlarmWarnin_ch1; } }
            public int[] getTxPwrAlarmWarnin_ch2 { get { return this.TxPwrAlarmWarnin_ch2; } }
            public int[] getTxPwrAlarmWarnin_ch3 { get { return this.TxPwrAlarmWarnin_ch3; } }
            public int[] getTxPwrAlarmWarnin_ch4 { get { return this.TxPwrAlarmWarnin_ch4; } }

            public int[] getRxPwrAlarmWarnin_ch1 { get { return this.RxPwrAlarmWarnin_ch1; } }
            public int[] getRxPwrAlarmWarnin_ch2 { get { return this.RxPwrAlarmWarnin_ch2; } }
            public int[] getRxPwrAlarmWarnin_ch3 { get { return this.RxPwrAlarmWarnin_ch3; } }
            public int[] getRxPwrAlarmWarnin_ch4 { get { return this.RxPwrAlarmWarnin_ch4; } }
            // ====
            
            public int getValueAddrSlave { get { return this.AddrSlave; } }
            public Nullable<int> getValueAddrTable { get { return this.AddrTable; } }
            public int[] getValueTemperature { get { return this.Temperature; } }
            public int[] getValueVoltage { get { return this.Voltage; } }
            public int[] getValueTxBias { get { return this.TxBias; } }
            public int[] getValueTxPwr { get { return this.TxPwr; } }
            public int[] getValueRxPwr { get { return this.RxPwr; } }
            #endregion
        }

        public class BasicRegister : QSFP
        {
            /// <summary>
            /// Identity fields are start and end address pairs; counted inclusively, name, part
            /// number and serial span 16 addresses each, date 8 and revision 2. Most addresses in
            /// this class equal the SFP BasicRegister ones plus 0x80; the revision length and the
            /// wavelength do not follow that offset.
            /// </summary>
            readonly int[] vendorName = { 0x94, 0xA3 };
            readonly int[] vendorPartNumber = { 0xA8, 0xB7 };
            readonly int[] vendorSerialNumber = { 0xC4, 0xD3 };
            readonly int[] vendorDate = { 0xD4, 0xDB };
            readonly int[] vendorRev = { 0xB8, 0xB9 };

            /// <summary>
            /// Each length entry holds an address and a second number, typed double so it shares a
            /// type with wavelength's 0.05; the address must be converted back to int before use.
            /// The second numbers differ from SFP's, e.g. lengthM has 2 here and 100 there.
            /// </summary>
            readonly double[] lengthKm = { 0x8E, 1 }; // lengthSM
            readonly double[] lengthM = { 0x8F, 2 };
            readonly double[] length50umOM2 = { 0x90, 1 };
            readonly double[] length62umOM1 = { 0x91, 1 };
            readonly double[] length50umOM4 = { 0x92, 1 };

            /// <summary>
            /// Two addresses plus 0.05 as third entry, where SFP's wavelength has 1.
            /// </summary>
            readonly double[] wavelength = { 0xBA, 0xBB, 0.05 };

            readonly int[] checkSum = { 0xBF, 0xDF };


            #region свойство чтения
            public int[] getAddrVendorName { get { return this.vendorName; } }
            public int[] getAddrVendorPartNumber { get { return this.vendorPartNumber; } }
            public int[] getAddrVendorSerialNumber { get { return this.vendorSerialNumber; } }
            public int[] getAddrVendorDate { get { return this.vendorDate; } }
            public int[] getAddrVendorRev { get { return this.vendorRev; } }

            public double[] getAddrLengthKm { get { return this.lengthKm; } }
            public double[] getAddrLengthM { get { return this.lengthM; } }
            public double[] getAddrLength50umOM2 { get { return this.length50umOM2; } }
            public double[] getAddrLength62umOM1 { get { return this.length62umOM1; } }
            public double[] getAddrLength50umOM4 { get { return this.length50umOM4; } }

            public double[] getAddrWavelength { get { return this.wavelength; } }

            public int[] getAddrChecksum { get { return this.checkSum; } }
            #endregion
        }
    }
}
