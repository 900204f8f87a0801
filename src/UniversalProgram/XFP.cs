/*
 * Holds fixed register address maps for an XFP module: three nested classes, each deriving from
 * the enclosing XFP class, expose threshold, live monitoring and identification locations as
 * read-only properties. Nothing here reads or writes hardware; callers take the arrays and use the
 * numbers to fetch bytes elsewhere. Every value comes from field initializers, so each instance
 * carries an identical map and no fields are shared between instances.
 */
using System.Windows.Forms;

namespace UniversalProgram
{
    class XFP
    {
        #region Threshhold Values
        /// <summary>
        /// Threshold limits, each stored as two adjacent register addresses; the blocks cover 2-9
        /// and 18-49, so addresses 10-17 are not referenced by this class.
        /// </summary>
        public class ThresholdValues : XFP
        {
            /// <summary>
            /// Returned unchanged by getValueAddrSlave; DdmValues holds the same value.
            /// </summary>
            private int AddrSlave = 0xa0;
            /// <summary>
            /// Always null here and typed int?, so callers must check for the missing value before
            /// treating it as a number.
            /// </summary>
            private int? AddrTable = null;

            /// <summary>
            /// Each pair is two consecutive addresses in ascending order, e.g. {2, 3}; a
            /// measurement's high alarm, low alarm, high warning and low warning fill eight
            /// consecutive bytes (temperature 2-9).
            /// </summary>
            private int[] TempHighAlarm = { 2, 3 };
            private int[] TempLowAlarm = { 4, 5 };
            private int[] TempHighWarn = { 6, 7 };
            private int[] TempLowWarn = { 8, 9 };

            /// <summary>
            /// Voltage sits at 42-49, above the TxBias, TxPwr and RxPwr blocks although it is
            /// declared second, so declaration order does not reflect address order.
            /// </summary>
            private int[] VoltHighAlarm = { 42, 43 };
            private int[] VoltLowAlarm = { 44, 45 };
            private int[] VoltHighWarn = { 46, 47 };
            private int[] VoltLowWarn = { 48, 49 };

            private int[] TxBiasHighAlarm = { 18, 19 };
            private int[] TxBiasLowAlarm = { 20, 21 };
            private int[] TxBiasHighWarn = { 22, 23 };
            private int[] TxBiasLowWarn = { 24, 25 };

            private int[] TxPwrHighAlarm = { 26, 27 };
            private int[] TxPwrLowAlarm = { 28, 29 };
            private int[] TxPwrHighWarn = { 30, 31 };
            private int[] TxPwrLowWarn = { 32, 33 };

            private int[] RxPwrHighAlarm = { 34, 35 };
            private int[] RxPwrLowAlarm = { 36, 37 };
            private int[] RxPwrHighWarn = { 38, 39 };
            private int[] RxPwrLowWarn = { 40, 41 };

            public int getValueAddrSlave
            {
                get { return this.AddrSlave; }
            }
            public int? getValueAddrTable
            {
                get { return this.AddrTable; }
            }
            /// <summary>
            /// Returns the stored array itself, not a copy, so a caller writing into it changes
            /// what every later read from this instance returns.
            /// </summary>
            public int[] getTempHighAlarm
            {
                get { return this.TempHighAlarm; }
            }
            public int[] getTempLowAlarm
            {
                get { return this.TempLowAlarm; }
            }
            public int[] getTempHighWarn
            {
                get { return this.TempHighWarn; }
            }
            public int[] getTempLowWarn
            {
                get { return this.TempLowWarn; }
            }
            public int[] getVoltHighAlarm
            {
                get { return this.VoltHighAlarm; }
            }
            public int[] getVoltLowAlarm
            {
                get { return this.VoltLowAlarm; }
            }
            public int[] getVoltHighWarn
            {
                get { return this.VoltHighWarn; }
            }
            public int[] getVoltLowWarn
            {
                get { return this.VoltLowWarn; }
            }
            public int[] getTxBiasHighAlarm
            {
                get { return this.TxBiasHighAlarm; }
            }
            public int[] getTxBiasLowAlarm
            {
                get { return this.TxBiasLowAlarm; }
            }
            public int[] getTxBiasHighWarn
            {
                get { return this.TxBiasHighWarn; }
            }
            public int[] getTxBiasLowWarn
            {
                get { return this.TxBiasLowWarn; }
            }
            public int[] getTxPwrHighAlarm
            {
                get { return this.TxPwrHighAlarm; }
            }
            public int[] getTxPwrLowAlarm
            {
                get { return this.TxPwrLowAlarm; }
            }
            public int[] getTxPwrHighWarn
            {
                get { return this.TxPwrHighWarn; }
            }
            public int[] getTxPwrLowWarn
            {
                get { return this.TxPwrLowWarn; }
            }
            public int[] getRxPwrHighAlarm
            {
                get { return this.RxPwrHighAlarm; }
            }
            public int[] getRxPwrLowAlarm
            {
                get { return this.RxPwrLowAlarm; }
            }
            public int[] getRxPwrHighWarn
            {
                get { return this.RxPwrHighWarn; }
            }
            public int[] getRxPwrLowWarn
            {
                get { return this.RxPwrLowWarn; }
            }
        }
        #endregion

        #region Monitoring Values
        /// <summary>
        /// Live measurement addresses in 96-107, plus the locations for each measurement's alarm
        /// and warning flags.
        /// </summary>
        public class DdmValues : XFP
        {
            private int AddrSlave = 0xa0;
            private int? AddrTable = null;

            /// <summary>
            /// Temperature uses 96-97 and voltage 106-107, while TxBias, TxPwr and RxPwr fill
            /// 100-105, leaving 98-99 unreferenced here.
            /// </summary>
            private int[] Temperature = {96, 97};
            private int[] Voltage = { 106, 107 };
            private int[] TxBias = { 100, 101 };
            private int[] TxPwr = { 102, 103 };
            private int[] RxPwr = { 104, 105 };

            /// <summary>
            /// Four values: two addresses followed by two numbers in the range 0-7. Temperature,
            /// TxBias and TxPwr share addresses 80 and 82 and are told apart only by their pairs
            /// 7/6, 3/2 and 1/0; voltage and RxPwr share 81 and 83 with 5/4 and 7/6.
            /// </summary>
            private int[] TempAlarmWarnin = {80, 82, 7, 6};
            private int[] VoltAlarmWarnin = {81, 83, 5, 4 };
            private int[] TxBiasAlarmWarnin = {80, 82, 3, 2};
            private int[] TxPwrAlarmWarnin = {80, 82, 1, 0};
            private int[] RxPwrAlarmWarnin = {81, 83, 7, 6};

            /// <summary>
            /// Callers must index by position, since these arrays hold four elements rather than
            /// the two used elsewhere.
            /// </summary>
            public int[] getTempAlarmWarnin
            {
                get { return this.TempAlarmWarnin; }
            }
            public int[] getVoltAlarmWarnin
            {
                get { return this.VoltAlarmWarnin; }
            }
            public int[] getTxBiasAlarmWarnin 
            {
                get { return this.TxBiasAlarmWarnin; }
            }
            public int[] getTxPwrAlarmWarnin
            {
                get { return this.TxPwrAlarmWarnin; }
            }
            public int[] getRxPwrAlarmWarnin
            {
                get { return this.RxPwrAlarmWarnin; }
            }

            public int getValueAddrSlave
            {
                get { return this.AddrSlave; }
            }
            public int? getValueAddrTable
            {
                get { return this.AddrTable; }
            }
            public int[] getValueTemperature
            {
                get { return this.Temperature; }
            }
            public int[] getValueVoltage
            {
                get { return this.Voltage; }
            }
            public int[] getValueTxBias
            {
                get { return this.TxBias; }
            }
            public int[] getValueTxPwr
            {
                get { return this.TxPwr; }
            }
            public int[] getValueRxPwr
            {
                get { return this.RxPwr; }
            }
        }
        #endregion

        #region Basic register
        /// <summary>
        /// Identification fields; the getters say Addr, but the double arrays mix an address with a
        /// further number that is not an address.
        /// </summary>
        public class BasicRegister : XFP
        {
            /// <summary>
            /// Start and end address; counting both ends, the name spans 148-163 (16 bytes), the
            /// date 212-219 (8) and the revision 184-185 (2).
            /// </summary>
            private int[] vendorName = { 148, 163 };
            private int[] vendorPartNumber = { 168, 183 };
            private int[] vendorSerialNumber = { 196, 211 };
            private int[] vendorDate = { 212, 219 };
            private int[] vendorRev = { 184, 185 };
            /// <summary>
            /// Stored as double so one address and a second number fit together; the second value
            /// differs per field (1 for km, 2 for m) and nothing in this class uses it.
            /// </summary>
            private double[] lengthKm = { 142, 1 };
            private double[] lengthM = { 143, 2 };
            private double[] length50umOM2 = { 144, 1 };
            private double[] length62umOM1 = { 145, 1 };
            private double[] length50umOM4 = { 146, 1 };
            /// <summary>
            /// Three elements: two addresses and 0.05, which is not an address, so code expecting a
            /// two-element pair would miss it.
            /// </summary>
            private double[] wavelength = { 186, 187, 0.05};
            /// <summary>
            /// Unlike the vendor ranges, these two numbers are far apart; read as a start-end span
            /// they would cover 33 bytes.
            /// </summary>
            private int[] checkSum = { 191, 223 };

            public int[] getAddrVendorName
            {
                get { return this.vendorName; }
            }
            public int[] getAddrVendorPartNumber
            {
                get { return this.vendorPartNumber; }
            }
            public int[] getAddrVendorSerialNumber
            {
                get { return this.vendorSerialNumber; }
            }
            public int[] getAddrVendorDate
            {
                get { return this.vendorDate; }
            }
            public int[] getAddrVendorRev
            {
                get { return this.vendorRev; }
            }
            /// <summary>
            /// Exposes double[], so callers using the first element as an address must convert it
            /// back to an integer.
            /// </summary>
            public double[] getAddrLengthKm
            {
                get { return this.lengthKm; }
            }
            public double[] getAddrLengthM
            {
                get { return this.lengthM; }
            }
            public double[] getAddrLength50umOM2
            {
                get { return this.length50umOM2; }
            }
            public double[] getAddrLength62umOM1
            {
                get { return this.length62umOM1; }
            }
            public double[] getAddrLength50umOM4
            {
                get { return this.length50umOM4; }
            }
            public double[] getAddrWavelength
            {
                get { return this.wavelength; }
            }
            /// <summary>
            /// Same shared-array behaviour as the other getters: changing an element alters the map
            /// for this instance.
            /// </summary>
            public int[] getAddrChecksum
            {
                get { return this.checkSum; }
            }
        }
        #endregion
    }
}
