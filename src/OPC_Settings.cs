/*
 * Parses the reconnection, status-update and export settings from strings. Convert gives 0 for a
 * null string and throws a FormatException on text that is not numeric. It throws an
 * OverflowException when a value does not fit its type, so the export and command-reset values
 * must lie within a short, at most 32767. Both tag indexes start at -1 on every construction.
 */
using System;

namespace OPC_Milestone
{
    internal class OPC_Settings
    {
        public int intReconnectionFrequency;
        public int indexTAG_intReconnectionFrequency;
        public int intStatusUpdate_ms;
        public int indexTAG_intStatusUpdate_ms;
        public char strCSVexportDelimiter;
        public short intExport_Full;
        public short intAutomaticCommandReset_Sec;

        public OPC_Settings(string _strReconnectionFrequency, string _strStatusUpdate_ms,
                            char _strCSVexportDelimiter, string _strExport_Full, string _strAutomaticCommandReset_Sec)
        {
            this.intReconnectionFrequency = Convert.ToInt32(_strReconnectionFrequency);
            this.intStatusUpdate_ms = Convert.ToInt32(_strStatusUpdate_ms);
            this.set_IndexTAG_To_Init_State();

            this.strCSVexportDelimiter = _strCSVexportDelimiter;
            this.intExport_Full = Convert.ToInt16(_strExport_Full);
            this.intAutomaticCommandReset_Sec = Convert.ToInt16(_strAutomaticCommandReset_Sec);
        }

        private void set_IndexTAG_To_Init_State()
        {
            this.indexTAG_intReconnectionFrequency = -1;
            this.indexTAG_intStatusUpdate_ms = -1;
        }
    }
}
