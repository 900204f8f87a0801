/*
 * Address tables for an SFP module, shaped like the QSFP ones: thresholds, live monitor values
 * with their alarm and warning flag bits, and identity fields. ThresholdValues and DdmValues both
 * use slave address 0xA2 and a null table number, while BasicRegister holds addresses with no
 * slave address. Nested classes derive from the empty SFP class and return their own arrays by
 * reference, so changing a returned array changes that instance's table.
 */
using System;

namespace UniversalProgram
{
    class SFP
    {
        public SFP() { }

        public class ThresholdValues : SFP
        {
            readonly int AddrSlave = 0xA2;
            readonly Nullable<int> AddrTable = null;

            /// <summary>
            /// Thresholds fill 0x00 to 0x27 without gaps: five quantities of eight addresses each,
            /// in field order Temp, Volt, TxBias, TxPwr, RxPwr, unlike QSFP. Within each, high
            /// alarm, low alarm, high warning and low warning take two addresses apiece.
            /// </summary>
            int[] TempHighAlarm = { 0x00, 0x01 };
            int[] TempLowAlarm = { 0x02, 0x03 };
            int[] TempHighWarn = { 0x04, 0x05 };
            int[] TempLowWarn = { 0x06, 0x07 };


            int[] VoltHighAlarm = { 0x08, 0x09 };
            int[] VoltLowAlarm = { 0x0A, 0x0B };
            int[] VoltHighWarn = { 0x0C, 0x0D };
            int[] VoltLowWarn = { 0x0E, 0x0F };

            int[] TxBiasHighAlarm = { 0x10, 0x11 };
            int[] TxBiasLowAlarm = { 0x12, 0x13 };
            int[] TxBiasHighWarn = { 0x14, 0x15 };
            int[] TxBiasLowWarn = { 0x16, 0x17 };

            int[] TxPwrHighAlarm = { 0x18, 0x19 };
            int[] TxPwrLowAlarm = { 0x1A, 0x1B };
            int[] TxPwrHighWarn = { 0x1C, 0x1D };
            int[] TxPwrLowWarn = { 0x1E, 0x1F };

            int[] RxPwrHighAlarm = { 0x20, 0x21 };
            int[] RxPwrLowAlarm = { 0x22, 0x23 };
            int[] RxPwrHighWarn = { 0x24, 0x25 };
            int[] RxPwrLowWarn = { 0x26, 0x27 };


            #region свойство чтения
            public int getValueAddrSlave { get { return this.AddrSlave; } }
            public Nullable<int> getValueAddrTable { get { return this.AddrTable; } }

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
        
        public class DdmValues : SFP
        {
            readonly int AddrSlave = 0xA2;
            readonly Nullable<int> AddrTable = null;

            /* return list {Addr1, Addr2} */
            int[] Temperature = { 0x60, 0x61 };
            /// <summary>
            /// With temperature at 0x60 and 0x61, the live values are five consecutive two-address
            /// pairs up to 0x69, one value each with no per-lane split.
            /// </summary>
            int[] Voltage = { 0x62, 0x63 };
            int[] TxBias = { 0x64, 0x65 };
            int[] TxPwr = { 0x66, 0x67 };
            int[] RxPwr = { 0x68, 0x69 }; 


            /* return list{Addr1, Alarm_addr, firstBit, lastBit} */
            int[] TempAlarmWarnin = { 0x70, 0x74, 0x07, 0x06 };
            /// <summary>
            /// Each quantity has two flag bits, the first the higher, at an address and a second
            /// address four above it. Temperature, voltage, TxBias and TxPwr fill bits 7 to 0 of
            /// 0x70 and 0x74, so RxPwr moves to bits 7 and 6 of 0x71 and 0x75.
            /// </summary>
            int[] VoltAlarmWarnin = { 0x70, 0x74, 0x05, 0x04 };
            int[] TxBiasAlarmWarnin = { 0x70, 0x74, 0x03, 0x02 };
            int[] TxPwrAlarmWarnin = { 0x70, 0x74, 0x01, 0x00 };
            int[] RxPwrAlarmWarnin = { 0x71, 0x75, 0x07, 0x06 };


            #region свойство чтения

            // === Alarm Warnin
            public int[] getTempAlarmWarnin { get { return this.TempAlarmWarnin; } }
            public int[] getVoltAlarmWarnin { get { return this.VoltAlarmWarnin; } }
            public int[] getTxBiasAlarmWarnin { get { return this.TxBiasAlarmWarnin; } }
            public int[] getTxPwrAlarmWarnin { get { return this.TxPwrAlarmWarnin; } }
            public int[] getRxPwrAlarmWarnin { get { return this.RxPwrAlarmWarnin; } }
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

        public class BasicRegister : SFP
        {
            /// <summary>
            /// Inclusive start and end pairs: name, part number and serial span 16 addresses each,
            /// date 8 and revision 4.
            /// </summary>
            readonly int[] vendorName = { 0x14, 0x23 };
            readonly int[] vendorPartNumber = { 0x28, 0x37 };
            readonly int[] vendorSerialNumber = { 0x44, 0x53 };
            readonly int[] vendorDate = { 0x54, 0x5B };
            readonly int[] vendorRev = { 0x38, 0x3B };

            /// <summary>
            /// Six length fields, one more than QSFP's (OM3 at 0x13), each an address and a second
            /// number: 1 for km, 100 for lengthM, 10 for the multimode entries.
            /// </summary>
            readonly double[] lengthKm = { 0x0E, 1 };
            readonly double[] lengthM = { 0x0F, 100 };
            readonly double[] length50umOM2 = { 0x10, 10 };
            readonly double[] length62umOM1 = { 0x11, 10 };
            readonly double[] length50umOM4 = { 0x12, 10 };
            readonly double[] length50umOM3 = { 0x13, 10 };

            /// <summary>
            /// Two addresses plus 1 as third entry, where QSFP has 0.05.
            /// </summary>
            readonly double[] wavelength = { 0x3C, 0x3D, 1 };

            readonly int[] checkSum = { 0x3F, 0x5F };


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
            public double[] getAddrLength50umOM3 { get { return this.length50umOM3; } }

            public double[] getAddrWavelength { get { return this.wavelength; } }

            public int[] getAddrChecksum { get { return this.checkSum; } }
            #endregion
        }
    }
}
