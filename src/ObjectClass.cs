/*
 * Plain record of one object's ID, description, type, object ID and recording server. The
 * parameterless constructor fills the strings with "" and the numbers with 0, so no field starts
 * out null.
 */
using System;

namespace OPC_Milestone
{
    public class ObjectClass
    {
        public int ID;
        public String Description;
        public String ObjectType;
        public String ObjectID;
        public String RecordingServer;
        public String RecordingServerID;
        public int indexSDKList;
        
        public ObjectClass()
        {
            ID = 0;
            Description = "";
            ObjectType = "";
            ObjectID = "";
            RecordingServer = "";
            RecordingServerID = "";
            indexSDKList = 0;
        }

        /// <summary>
        /// Copies its seven arguments in order; null strings are stored as they are given.
        /// </summary>
        public ObjectClass(int _ID, String _Description, String _ObjectType, String _ObjectID, String _RecordingServer, String _RecordingServerID, int _indexSDKList)
        {
            this.ID = _ID;
            this.Description = _Description;
            this.ObjectType = _ObjectType;
            this.ObjectID = _ObjectID;
            this.RecordingServer = _RecordingServer;
            this.RecordingServerID = _RecordingServerID;
            this.indexSDKList = _indexSDKList;
        }
    }
}
