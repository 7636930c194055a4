/*
 * Holds the last known state of one platform Item: identity fields, a set of enum state values
 * and, next to most of them, an indexTAG_ integer. The constructor sets every state value to
 * Unknown and resets the tag indexes listed in set_IndexTAG_To_Init_State to -1. The four set*
 * methods then rewrite the state values in bulk for disable, init, connection and disconnection.
 * None of them touch the identity fields or the tag indexes.
 */
using System;
using VideoOS.Platform;
using VideoOS.Platform.Messaging;

namespace OPC_Milestone
{
    public class OPC_Entity
    {
        /// <summary>
        /// Set once by the constructor; no method here changes it.
        /// </summary>
        public int index;

        public Item item         = null;
        /// <summary>
        /// Guid.Empty marks a free slot: OPC_Gateway.getFirstEmptyPosition returns the first entity
        /// that still holds it.
        /// </summary>
        public Guid GUID         = System.Guid.Empty;
        /// <summary>
        /// A value of 0 makes OPC_Gateway.getFirstIDFromTypeEntityNoInserted stop at this entity
        /// when it is of the searched type.
        /// </summary>
        public int intID         = 0;
        /// <summary>
        /// OPC_Gateway.getFirstEmptyPosition falls back to the first entity with this flag false
        /// when no GUID is empty.
        /// </summary>
        public bool isConfigured = false;
        public bool isLicensed   = false;

        public String strName               = "Unknown";
        public int indexTAG_strName = -1;

        public String strRecordingServer = "Unknown";
        public int indexTAG_strRecordingServer;

        /// <summary>
        /// The type decides which gateway helpers act on the entity; for example, only TriggerEvent
        /// entities are changed by the gateway's connection and disconnection loops.
        /// </summary>
        public enumEntityValueType intType = enumEntityValueType.Unknown;
        public int indexTAG_intType = -1;

        public enumEntityValueSignalState intSignalState = enumEntityValueSignalState.Unknown;
        public int indexTAG_intSignalState = -1;

        public enumEntityValueConnection intConnected = enumEntityValueConnection.Unknown;
        public int indexTAG_intConnected = -1;

        public enumEntityValueEnable intEnable = enumEntityValueEnable.Unknown;
        public int indexTAG_intEnable = -1;

        public enumEntityValueTriggerEventState intTriggerEventState = enumEntityValueTriggerEventState.Unknown;
        public int indexTAG_intTriggerEventState = -1;

        public enumEntityValueMotion intMotionStarted = enumEntityValueMotion.Unknown;
        public int indexTAG_intMotionStarted = -1;

        public enumEntityValueRecording intRecordingStarted = enumEntityValueRecording.Unknown;
        public int indexTAG_intRecordingStarted = -1;

        public enumEntityValuePTZ intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
        public int indexTAG_intPTZManualSessionStarted = -1;
        
        public enumEntityValueState intState = enumEntityValueState.Unknown;
        public int indexTAG_intState = -1;

        public enumEntityValueCameraEventActivation intCameraEventActivation = enumEntityValueCameraEventActivation.Unknown;
        public int indexTAG_intCameraEventActivation = -1;

        public enumEntityValueCommand intCommand = enumEntityValueCommand.Unknown;
        public int indexTAG_intCommand = -1;

        /// <summary>
        /// Convert.ToInt16 takes the enum's underlying numeric value and throws OverflowException
        /// if that value lies outside the Int16 range.
        /// </summary>
        public Int16 get_intSignalState()
        {
            return Convert.ToInt16(this.intSignalState);
        }

        /// <summary>
        /// Sets the same values as the field initializers, then resets the tag indexes.
        /// </summary>
        public OPC_Entity(int _index)
        {
            this.index = _index;
            this.item = null;
            this.GUID = System.Guid.Empty;
            this.intID = 0;
            this.isConfigured = false;
            this.isLicensed = false;
            this.strName = "Unknown";
            this.strRecordingServer = "Unknown";
            this.intType = enumEntityValueType.Unknown;
            this.intSignalState = enumEntityValueSignalState.Unknown;

            this.intMotionStarted = enumEntityValueMotion.Unknown;
            this.intEnable = enumEntityValueEnable.Unknown;
            this.intTriggerEventState = enumEntityValueTriggerEventState.Unknown;
            this.intConnected = enumEntityValueConnection.Unknown;
            this.intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
            this.intRecordingStarted = enumEntityValueRecording.Unknown;
            this.intState = enumEntityValueState.Unknown;
            this.intCommand = enumEntityValueCommand.Unknown;
            this.intCameraEventActivation = enumEntityValueCameraEventActivation.Unknown;

            this.set_IndexTAG_To_Init_State();
        }

        private void set_IndexTAG_To_Init_State()
        {
            this.indexTAG_strName = -1;
            this.indexTAG_intType = -1;
            this.indexTAG_intSignalState = -1;
            this.indexTAG_intConnected = -1;
            this.indexTAG_intEnable = -1;
            this.indexTAG_intTriggerEventState = -1;
            this.indexTAG_intMotionStarted = -1;
            this.indexTAG_intRecordingStarted = -1;
            this.indexTAG_intPTZManualSessionStarted = -1;
            this.indexTAG_intState = -1;
            this.indexTAG_intCommand = -1;
            this.indexTAG_intCameraEventActivation = -1;
        }


        /// <summary>
        /// Marks the entity as Disconnected and Disabled, with intState Disabled; every other state
        /// value, intTriggerEventState included, becomes Unknown.
        /// </summary>
        public void setDisable()
        {
            this.intSignalState = enumEntityValueSignalState.Unknown;
            this.intMotionStarted = enumEntityValueMotion.Unknown;
            this.intConnected = enumEntityValueConnection.Disconnected;
            this.intEnable = enumEntityValueEnable.Disabled;
            this.intTriggerEventState = enumEntityValueTriggerEventState.Unknown;
            this.intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
            this.intRecordingStarted = enumEntityValueRecording.Unknown;
            this.intState = enumEntityValueState.Disabled;
            this.intCameraEventActivation = enumEntityValueCameraEventActivation.Unknown;
            this.intCommand = enumEntityValueCommand.Unknown;
        }

        /// <summary>
        /// Only intTriggerEventState gets a known value (Normal); everything else, connection and
        /// enable included, is Unknown.
        /// </summary>
        public void setInit_TriggerEvent()
        {
            this.intSignalState = enumEntityValueSignalState.Unknown;
            this.intMotionStarted = enumEntityValueMotion.Unknown;
            this.intConnected = enumEntityValueConnection.Unknown;
            this.intEnable = enumEntityValueEnable.Unknown;
            this.intTriggerEventState = enumEntityValueTriggerEventState.Normal;
            this.intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
            this.intRecordingStarted = enumEntityValueRecording.Unknown;
            this.intState = enumEntityValueState.Unknown;
            this.intCameraEventActivation = enumEntityValueCameraEventActivation.Unknown;
            this.intCommand = enumEntityValueCommand.Unknown;
        }

        /// <summary>
        /// Connected and Enabled, with intState Connected and both trigger and camera-event
        /// activation states Normal; signal, motion, recording, PTZ and command stay Unknown.
        /// </summary>
        public void setConnection_TriggerEvent()
        {
            this.intSignalState = enumEntityValueSignalState.Unknown;
            this.intMotionStarted = enumEntityValueMotion.Unknown;
            this.intConnected = enumEntityValueConnection.Connected;
            this.intEnable = enumEntityValueEnable.Enabled;
            this.intTriggerEventState = enumEntityValueTriggerEventState.Normal;
            this.intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
            this.intRecordingStarted = enumEntityValueRecording.Unknown;
            this.intState = enumEntityValueState.Connected;
            this.intCameraEventActivation = enumEntityValueCameraEventActivation.Normal;
            this.intCommand = enumEntityValueCommand.Unknown;
        }

        /// <summary>
        /// Disconnected but still Enabled, with intState Disconnected; it is the only set* method
        /// that does not assign intTriggerEventState.
        /// </summary>
        public void setDisconnection_TriggerEvent()
        {
            this.intSignalState = enumEntityValueSignalState.Unknown;
            this.intMotionStarted = enumEntityValueMotion.Unknown;
            this.intConnected = enumEntityValueConnection.Disconnected;
            this.intEnable = enumEntityValueEnable.Enabled;
            this.intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
            this.intRecordingStarted = enumEntityValueRecording.Unknown;
            this.intState = enumEntityValueState.Disconnected;
            this.intCameraEventActivation = enumEntityValueCameraEventActivation.Unknown;
            this.intCommand = enumEntityValueCommand.Unknown;
        }
    }
}
