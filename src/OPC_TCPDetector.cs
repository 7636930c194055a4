/*
 * Holds a TCP detector's enable flag, ID and port. The defaults are disabled, ID 0 and port 11800.
 * The ID is parsed as a 16-bit value, so "40000" throws.
 */
using System;

namespace OPC_Milestone
{
    internal class OPC_TCPDetector
    {
        public bool isEnable;
        public int intID;
        public int intPort;

        public OPC_TCPDetector()
        {
            this.isEnable = false;
            this.intID = 0;
            this.intPort = 11800;
        }

        public OPC_TCPDetector(bool _isEnable, string _intID, string _intPort)
        {
            this.isEnable = _isEnable;
            this.intID = Convert.ToInt16(_intID);
            this.intPort = Convert.ToInt32(_intPort);
        }
    }
}
