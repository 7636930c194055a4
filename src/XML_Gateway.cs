/*
 * Carries the connection settings for one server as strings, together with a list of the recording
 * servers under it. The parameterless constructor fills every field with placeholder values, while
 * the second constructor takes each value from its arguments. Both start with an empty recording
 * server list that callers add to.
 */
using System.Collections.Generic;

namespace OPC_Milestone
{
    //XML DECLARATION USED FOR LOGIN PARAMETERS TO SERVER
    public class XML_Gateway
    {
        public string strID;
        public string strDescription;
        public string strIP;
        public string strConnectionType;
        public string strUserName;
        public string strPassword;
        public string strAutoAlignment;
        /// <summary>
        /// Both constructors create this list empty, so it is not null after construction unless it
        /// is reassigned.
        /// </summary>
        public List<XML_RecordingServer> listRecordingServers;

        //CONSTRUCTOR
        public XML_Gateway()
        {
            strID = "1";
            strDescription = "EXAMPLE";
            strIP = "127.0.0.1";
            strConnectionType = "1";
            strUserName = "username";
            strPassword = "password";
            strAutoAlignment = "1";
            listRecordingServers = new List<XML_RecordingServer>();
        }

        //ALTERNATE CONSTRUCTOR
        public XML_Gateway(string _strID, string _strDescription, string _strIP, string _strConnectionType, string _strUserName, string _strPassword, string _strAutoAlignment)
        {
            strID = _strID;
            strDescription = _strDescription;
            strIP = _strIP;
            strConnectionType = _strConnectionType;
            strUserName = _strUserName;
            strPassword = _strPassword;
            strAutoAlignment = _strAutoAlignment;
            listRecordingServers = new List<XML_RecordingServer>();
        }
    }
}
