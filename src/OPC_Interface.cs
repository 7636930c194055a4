/*
 * Top-level container that ties together the tag list, the gateways, two delayed-command queues,
 * the settings and filter objects, and the host name and addresses.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace OPC_Milestone
{
    class OPC_Interface
    {
        public List<TagsProperty> listTags = new List<TagsProperty>();
        public List<OPC_Gateway> listGateway = new List<OPC_Gateway>();
        /// <summary>
        /// Delayed commands are kept in separate lists: one for trigger events and one for camera
        /// event activation.
        /// </summary>
        public List<OPC_CommandToSendInDelay> listCommandToSendInDelay_TriggerEvent = new List<OPC_CommandToSendInDelay>();
        public List<OPC_CommandToSendInDelay> listCommandToSendInDelay_CameraEventActivation = new List<OPC_CommandToSendInDelay>();

        /// <summary>
        /// Only the lists are created at construction; these objects stay null until they are
        /// assigned.
        /// </summary>
        public OPC_Settings objSettings;
        public OPC_Property objOPC_Property;
        public OPC_TCPDetector objTCPDetector;
        public OPC_FilterItemsDisplayed objFilterItemsDisplayed;
        public OPC_FilterEventsEnabled objFilterEventsEnabled;

        public DateTime dateXMLUploaded;
        public int indexTAG_dateXMLUploaded = -1;

        //File XML path execute 
        public string strPathXMLFile;

        // Host or Computer Name
        public string HostName;
        public string HostIPaddress;
        public IPAddress[] HostIP;

        public OPC_Interface()
        {
            this.indexTAG_dateXMLUploaded = -1;
        }
    }
}
