/*
 * Holds an enable switch, an identifier and a port for a TCP detector as strings, starting as
 * disabled; getEnable interprets the switch text.
 */
namespace OPC_Milestone
{
    public class XML_TCPDetector
    {
        public string strEnable;
        public string strID;
        public string strPort;

        public XML_TCPDetector()
        {
            strEnable = "false";
            strID = "0";
            strPort = "11800";
        }

        public XML_TCPDetector(string _strEnable, string _strID, string _strPort)
        {
            strEnable = _strEnable;
            strID = _strID;
            strPort = _strPort;
        }
        public bool getEnable()
        {
            // Only these seven exact spellings count as enabled, so "tRUE", " true" or null give
            // false, unlike the filter getters, which fall back to true.
            if (strEnable == "ON" || strEnable == "On" || strEnable == "on"
                || strEnable == "TRUE" || strEnable == "True" || strEnable == "true"
                || strEnable == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
