using System;

namespace OPC_Milestone
{
    /// <summary>
    /// One OPC client write, queued by Form1.MyWriteCallback and carried out by timer_CommandSend_Tick.
    /// </summary>
    class CommandClass
    {
        public UInt32 hItem;
        public object Value;
        public UInt32 ResultCode;

        public CommandClass(UInt32 _hItem, object _Value, UInt32 _ResultCode)
        {
            hItem = _hItem;
            Value = _Value;
            ResultCode = _ResultCode;
        }
    }
}
