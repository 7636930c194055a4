/*
 * Holds the OPC item-name delimiter, server name and description. The parameterless constructor
 * supplies fixed defaults, including the "." delimiter. The other constructor copies the three
 * given strings as they are.
 */
using System;

namespace OPC_Milestone
{
    internal class OPC_Property
    {
        public string strDelimiter;
        public string strOPC_name;
        public string strOPC_description;

        public OPC_Property()
        {
            this.strDelimiter = ".";
            this.strOPC_name = "S4S.OPC-Milestone-Corporate";
            this.strOPC_description = "S4S OPC Server - Milestone Corporate";
        }

        public OPC_Property(string _strDelimiter, string _strOPC_name, string _strOPC_description)
        {
            this.strDelimiter = _strDelimiter;
            this.strOPC_name = _strOPC_name;
            this.strOPC_description = _strOPC_description;
        }
    }
}
