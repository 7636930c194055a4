/*
 * Keeps one server connection's settings together with the list of entities found on it. Settings
 * arrive as strings, through the second constructor or UpdateInit, and are parsed into typed
 * fields; UpdateInit also throws away the current entity list. The lookup helpers scan listEntity
 * linearly by GUID, while getFirstEmptyPosition, getFirstEmptyID and
 * getFirstIDFromTypeEntityNoInserted return a free list slot or a free numeric ID. Connection
 * changes reach TriggerEvent entities through setConnection_TriggerEvent and
 * setDisconnection_TriggerEvent.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK;

namespace OPC_Milestone
{
    class OPC_Gateway
    {
        /// <summary>
        /// Configured or NotConfigured, chosen from the bool passed to the settings constructor or
        /// to UpdateInit.
        /// </summary>
        public enumGatewayConfigured IsConfiguredFromXML;
        public int indexTAG_boolIsConfiguredFromXML = -1;

        public bool boolIsLogged = false;
        
        public Int16 intID = 1;
        public int indexTAG_intID = -1;
        
        public String strDescription = "EXAMPLE";
        public int indexTAG_strDescription = -1;

        /// <summary>
        /// Set to a copy of strIP by both constructors and by UpdateInit.
        /// </summary>
        public String strIP_without_Path;
        public String strIP = "127.0.0.1";
        public int indexTAG_strIP = -1;
        
        public Int16 intConnectionType = 1;
        
        public String strUserName = "username";
        public int indexTAG_strUserName = -1;

        public String strPassword = "password";
        public enumGatewayAutoAlignmentConfig eAutoAlignmentConfig = enumGatewayAutoAlignmentConfig.enabled;
        public enumGatewayAutoAlignmentStatus eAlignmentState;
        public int indexTAG_alignmentState = -1;

        public LoginSettings objLoginSettings;
        /// <summary>
        /// Reset to null by the constructors and by UpdateInit; RemoveServer does nothing while it
        /// is null.
        /// </summary>
        public Item itemServer = null;
        public List<OPC_RecordingServer> recordingServer = null;

        public DateTime dateLastUpdate;
        public int indexTAG_dateLastUpdate = -1;

        public List<OPC_Entity> listEntity = null;

        /// <summary>
        /// None of these maps are created by the constructors; they stay null until they are
        /// assigned.
        /// </summary>
        public Dictionary<Guid, Item> objAllCameras = null;
        public Dictionary<Guid, Item> objAllMicrophone = null;
        public Dictionary<Guid, Item> objAllOutput = null;
        public Dictionary<Guid, Item> objAllInputEvent = null;
        public Dictionary<Guid, Item> objAllSpeaker = null;
        public Dictionary<Guid, Item> objAllScreen = null;
        public Dictionary<Guid, Item> objAllServer = null;
        public Dictionary<Guid, Item> objAllTriggerEvent = null;

        public enumGatewayValueConnection intConnectionState = enumGatewayValueConnection.Disconnected;
        public int indexTAG_intConnectionState = -1;


        /// <summary>
        /// Cleared by both constructors; UpdateInit leaves it as it was.
        /// </summary>
        public bool isSetEventDeviceCompleted = false;
        private void set_IndexTAG_To_Init_State()
        {
            this.indexTAG_boolIsConfiguredFromXML = -1;
            this.indexTAG_intID = -1;
            this.indexTAG_strDescription = -1;
            this.indexTAG_strIP = -1;
            this.indexTAG_strUserName = -1;
            this.indexTAG_intConnectionState = -1;
            this.indexTAG_dateLastUpdate = -1;
            this.indexTAG_alignmentState = -1;
        }
        public OPC_Gateway()
        {
            this.IsConfiguredFromXML = enumGatewayConfigured.NotConfigured;
            this.boolIsLogged = false;
            this.intID = 1;
            this.strDescription = "EXAMPLE";
            this.strIP = "127.0.0.1";
            this.intConnectionType = 1;
            this.strUserName = "username";
            this.strPassword = "password";
            this.eAutoAlignmentConfig = enumGatewayAutoAlignmentConfig.enabled;
            this.listEntity = new List<OPC_Entity>();
            this.intConnectionState = enumGatewayValueConnection.Disconnected;
            this.itemServer = null;
            this.recordingServer = new List<OPC_RecordingServer>();
            this.strIP_without_Path = this.strIP;
            this.set_IndexTAG_To_Init_State();
            this.isSetEventDeviceCompleted = false;
        }

        /// <summary>
        /// Numeric strings are parsed with Convert.ToInt16: null gives 0, non-numeric text throws
        /// FormatException, and values outside -32768..32767 throw OverflowException.
        /// </summary>
        public OPC_Gateway(bool _boolIsConfiguredFromXML, String _strID, String _strDescription,
                                        String _strIP, String _strConnectionType,
                                            String _strUserName, String _strPassword, String _strAutoAlignment)
        {
            if (_boolIsConfiguredFromXML)
            {
                this.IsConfiguredFromXML = enumGatewayConfigured.Configured;
            }
            else
            {
                this.IsConfiguredFromXML = enumGatewayConfigured.NotConfigured;
            }

            this.boolIsLogged = false;
            this.intID = System.Convert.ToInt16(_strID);
            this.strDescription = _strDescription;
            this.strIP = _strIP;
            this.intConnectionType = System.Convert.ToInt16(_strConnectionType);
            this.strUserName = _strUserName;
            this.strPassword = _strPassword;

            this.setAutoAlignment(_strAutoAlignment);

            this.listEntity = new List<OPC_Entity>();
            this.intConnectionState = enumGatewayValueConnection.Disconnected;
            this.itemServer = null;
            this.recordingServer = new List<OPC_RecordingServer>();
            this.strIP_without_Path = this.strIP;
            this.set_IndexTAG_To_Init_State();
            this.isSetEventDeviceCompleted = false;
        }

        /// <summary>
        /// Applies the same settings as the constructor to an existing object. listEntity and
        /// recordingServer are replaced by new empty lists, so every entity held before is dropped
        /// and has to be rebuilt.
        /// </summary>
        public void UpdateInit(bool _boolIsConfiguredFromXML, String _strID, String _strDescription,
                                        String _strIP, String _strConnectionType,
                                            String _strUserName, String _strPassword, String _strAutoAlignment)
        {
            if (_boolIsConfiguredFromXML)
            {
                this.IsConfiguredFromXML = enumGatewayConfigured.Configured;
            }
            else
            {
                this.IsConfiguredFromXML = enumGatewayConfigured.NotConfigured;
            }

            this.boolIsLogged = false;
            this.intID = System.Convert.ToInt16(_strID);
            this.strDescription = _strDescription;
            this.strIP = _strIP;
            this.intConnectionType = System.Convert.ToInt16(_strConnectionType);
            this.strUserName = _strUserName;
            this.strPassword = _strPassword;

            this.setAutoAlignment(_strAutoAlignment);
            this.listEntity = new List<OPC_Entity>();

            this.intConnectionState = enumGatewayValueConnection.Disconnected;
            this.itemServer = null;
            this.recordingServer = new List<OPC_RecordingServer>();
            this.strIP_without_Path = this.strIP;
            this.set_IndexTAG_To_Init_State();
        }


        /// <summary>
        /// "0" disables auto-alignment and any other number enables it, so "2" gives enabled. The
        /// string is parsed with Convert.ToInt16, so non-numeric text throws.
        /// </summary>
        public void setAutoAlignment(String _strAutoAlignment)
        {
            if (Convert.ToInt16(_strAutoAlignment) == 0)
            {
                eAutoAlignmentConfig = enumGatewayAutoAlignmentConfig.disabled;
            }
            else
            {
                eAutoAlignmentConfig = enumGatewayAutoAlignmentConfig.enabled;
            }
        }

        public Uri getUri()
        {
            String ip = this.strIP;
            if (!strIP.StartsWith("http://"))
                ip = "http://" + this.strIP;

            Uri uri = new Uri(ip);
            return uri;
        }

        /// <summary>
        /// Linear scan that returns the first entity with this GUID. When none matches it throws a
        /// plain Exception instead of returning null, so callers must catch it.
        /// </summary>
        public OPC_Entity getEntityByGuid(Guid GUID)
        {
            Int32 count = listEntity.Count;

            for (int i = 0; i < count; i++)
            {
                if (GUID.CompareTo(listEntity[i].GUID) == 0)
                {
                    return listEntity[i];
                }
            }

            throw new System.Exception("GUID not found!");
        }

        /// <summary>
        /// Same search, but entities of any other type are skipped even if their GUID matches.
        /// </summary>
        public OPC_Entity getEntityTriggerEventByGuid(Guid GUID)
        {
            Int32 count = listEntity.Count;

            for (int i = 0; i < count; i++)
            {
                if (listEntity[i].intType == enumEntityValueType.TriggerEvent)
                {
                    if (GUID.CompareTo(listEntity[i].GUID) == 0)
                    {
                        return listEntity[i];
                    }
                }
            }

            throw new System.Exception("GUID not found!");
        }

        /// <summary>
        /// Walks the entities of the given type in list order, counting them 1, 2, 3 and so on. It
        /// returns that count at the first entity whose ID is 0 or larger than the count. With IDs
        /// 1, 2, 4 it returns 3, the gap; with IDs 1, 2, 3 it finds no gap and returns 0.
        /// </summary>
        public Int32 getFirstIDFromTypeEntityNoInserted(enumEntityValueType Type)
        {
            Int32 foundID = 0;
            Int32 count = listEntity.Count;

            for (int i = 0; i < count; i++)
            {
                if (listEntity[i].intType == Type)
                {
                    foundID++;
                    if (listEntity[i].intID == 0)
                    {
                        return foundID;
                    }

                    if (listEntity[i].intID > foundID)
                        return foundID;
                }
            }

            return 0;
        }

        /// <summary>
        /// The first pass looks for a Guid.Empty slot and the second for any unconfigured slot, so
        /// a later empty slot wins over an earlier unconfigured one. For the list [configured,
        /// unconfigured, empty] it returns 2; -2 means no reusable slot.
        /// </summary>
        public Int32 getFirstEmptyPosition()
        {
            Int32 count = listEntity.Count;

            for (int i = 0; i < count; i++)
            {
                if (listEntity[i].GUID == System.Guid.Empty)
                {
                    return i;
                }
            }

            for (int i = 0; i < count; i++)
            {
                if (!listEntity[i].isConfigured)
                {
                    return i;
                }
            }

            return (-2);
        }

        /// <summary>
        /// Returns one more than the highest intID among entities whose item has the same
        /// FQID.Kind. Entities with a null item are skipped and gaps are not reused, so IDs 1, 2, 5
        /// give 6, and no match gives 1.
        /// </summary>
        public Int32 getFirstEmptyID(Item entityToAdd)
        {
            Int32 count = listEntity.Count;
            Int32 maxID = 0;

            for (int i = 0; i < count; i++)
            {
                if (listEntity[i].item != null)
                {
                    if (listEntity[i].item.FQID.Kind == entityToAdd.FQID.Kind)
                    {
                        if (listEntity[i].intID > maxID)
                        {
                            maxID = listEntity[i].intID;
                        }
                    }
                }
            }

            return maxID + 1;
        }

        /// <summary>
        /// Returns the index of the first entity with this GUID, or -1 when there is none; unlike
        /// getEntityByGuid it does not throw.
        /// </summary>
        public Int32 getIndexListEntityByGuid(Guid GUID, string Name, Guid kind)
        {
            Int32 count = listEntity.Count;

            for (int i = 0; i < count; i++)
            {
                if (GUID.CompareTo(listEntity[i].GUID) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Removes the platform server registration for itemServer's server ID. Any failure is
        /// rethrown as a new Exception that names the item, and itemServer itself is not cleared.
        /// </summary>
        public void RemoveServer()
        {
            if (this.itemServer != null)
            {
                try
                {
                    VideoOS.Platform.SDK.Environment.RemoveServer(this.itemServer.FQID.ServerId.Id);
                }
                catch (Exception)
                {
                    throw new System.Exception("ERROR: Remove Server " + this.itemServer.Name);
                }
            }
        }

        /// <summary>
        /// Applies the entity-level connected state to TriggerEvent entities only; entities of
        /// other types are left unchanged.
        /// </summary>
        public void setConnection_TriggerEvent()
        {
            for (int i = 0; i < listEntity.Count; i++)
            {
                if (listEntity[i].intType == enumEntityValueType.TriggerEvent)
                {
                    listEntity[i].setConnection_TriggerEvent();
                }
            }
        }

        /// <summary>
        /// The disconnection counterpart, which again touches only TriggerEvent entities.
        /// </summary>
        public void setDisconnection_TriggerEvent()
        {
            for (int i = 0; i < listEntity.Count; i++)
            {
                if (listEntity[i].intType == enumEntityValueType.TriggerEvent)
                {
                    listEntity[i].setDisconnection_TriggerEvent();
                }
            }
        }
    }
}
