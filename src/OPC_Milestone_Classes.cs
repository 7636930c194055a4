using System;
using System.Xml.Serialization;

using VideoOS.Platform;
using VideoOS.Platform.Messaging;

//! OPC Milestone namespace
namespace OPC_Milestone
{
    /// <summary>
    /// Configurazione del LOG
    /// </summary> 
    public enum enumLOGdetail
    {
        //! Low detail of LOG
        Low = 1,
        //! Medium detail of LOG
        Medium = 2,
        //! High detail of LOG
        High = 3
    }

    /// <summary>
    /// Type of Command Tag
    /// </summary> 
    enum TypeTAG
    {
        //! Generic Tag without command
        NoCommandTag = 0,
        /// <summary>
        /// The numeric values identify the command kind a tag carries; NoCommandTag (0) marks a
        /// read-only tag, so the values must not be renumbered.
        /// </summary>
        CommandSettingsReconnection = 1,
        CommandSettingsSystemStatus = 2,
        /// <summary>
        /// CommandEntity applies only to output entities.
        /// </summary>
        CommandEntity = 3,                      // only for Output
        CommandRecording = 4,                   // Start/Stop
        CommandOutput = 5,
        CommandTriggerEvent = 6,
        /// <summary>
        /// Camera event activation and alignment state are separate commands from trigger events,
        /// each with its own handling path.
        /// </summary>
        CommandCameraEventActivation = 7,
        CommandAlignmentState = 8
    }

    //! State of recording server connection
    public enum eRecordingServerStatus
    {
        //! unknown = 0
        unknown = 0,
        //! connected = 1
        connected = 1,
        //! disconnected = 2
        disconnected = 2
    }

    /// <summary>
    /// Command of Entity
    /// </summary> 
    public enum enumEntityValueCommand
    {
        /// Command: Unknown = -1
        Unknown = -1,
        /// Command: StartRecording = 0
        StartRecording = 0,
        /// Command: StopRecording = 1
        StopRecording = 1,
        /// Command: OutputActivate = 2
        OutputActivate = 2,
        /// Command: OutputDeactivate = 3
        OutputDeactivate = 3,
    }

    /// <summary>
    /// Command of Trigger Event
    /// </summary> 
    public enum enumTriggerEventCommand
    {
        /// Command: Unknown = -1
        Unknown = -1,
        /// Command: Activate = 11
        EventActivate = 11,
    }

    /// <summary>
    /// Gateway Entity Value for Connection
    /// </summary> 
    public enum enumEntityValueConnection
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Connected
        Connected = 0,
        /// Status: Disconnected
        Disconnected = 1
    }


    /// <summary>
    /// Gateway Entity Value for Enable/Disable
    /// </summary> 
    public enum enumEntityValueEnable
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Enabled
        Enabled = 0,
        /// Status: Disabled
        Disabled = 1
    }

    /// <summary>
    /// Gateway Entity Value for Motion Detection
    /// </summary>
    public enum enumEntityValueMotion
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Stopped
        Stopped = 0,          // MotionDetection
        /// Status: Started
        Started = 1,          // MotionDetection
    }

    /// <summary>
    /// Gateway Entity Value for PTZ
    /// </summary> 
    public enum enumEntityValuePTZ
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Stopped
        Stopped = 0,          // PTZ
        /// Status: Started
        Started = 1,          // PTZ
    }

    /// <summary>
    /// Gateway Entity Value for Recording
    /// </summary> 
    public enum enumEntityValueRecording
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Stopped
        Stopped = 0,
        /// Status: Started
        Started = 1,
        /// Status: StartRecording
        StartRecording = 2,
        /// Status: StopRecording
        StopRecording = 3,
    }

    /// <summary>
    /// Gateway Entity Value for SignalState
    /// </summary> 
    public enum enumEntityValueSignalState
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Deactivate
        Deactivate = 0,
        /// Status: Activate
        Activate = 1,
        /// Status: NotAvailable
        NotAvailable = 2,
        /// Status: OutputActivate -> Command
        CommandOutputActivate = 3,
        /// Status: OutputDeactivate -> Command
        CommandOutputDeactivate = 4,
    }

    /// <summary>
    /// Gateway Entity Value for State
    /// </summary> 
    public enum enumEntityValueState
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Connected
        Connected = 0,
        /// Status: Disconnected
        Disconnected = 1,
        /// Status: Enabled
        Enabled = 2,
        /// Status: Disabled
        Disabled = 20,
        /// Status: StartRecording
        StartRecording = 3,
        /// Status: StopRecording
        StopRecording = 30,
        /// Status: StartMotionDetector
        StartMotionDetector = 4,
        /// Status: StopMotionDetector
        StopMotionDetector = 40,
        /// Status: StartPTZManualSession
        StartPTZManualSession = 5,
        /// Status: StopPTZManualSession
        StopPTZManualSession = 50,
        /// Status: OutputActivate
        OutputActivate = 6,
        /// Status: OutputDeactivate
        OutputDeactivate = 60,
        /// Status: OutputNotAvailable
        OutputNotAvailable = 61,
        /// Status: InputActivate
        InputActivate = 7,
        /// Status: InputDeactivate
        InputDeactivate = 70,
        /// Status: InputNotAvailable
        InputNotAvailable = 71,
        /// Status: TriggerEventNormal
        TriggerEventNormal = 8,
        /// Status: TriggerEventAvtivate
        TriggerEventAvtivate = 80
    };

    /// <summary>
    /// Gateway Entity Value for Trigger Event state
    /// </summary> 
    public enum enumEntityValueTriggerEventState
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Normal
        Normal = 0,
        /// Status: Enabled
        Enabled = 1
    }

    /// <summary>
    /// Gateway Entity Value for Camera Event Activation
    /// </summary> 
    public enum enumEntityValueCameraEventActivation
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Normal
        Normal = 0,
        /// Status: Enabled
        Enabled = 1
    }

    /// <summary>
    /// Gateway Entity Value for Type
    /// </summary> 
    public enum enumEntityValueType
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Entity type: Camera
        Camera = 1,
        /// Entity type: Microphone
        Microphone = 2,
        /// Entity type: Input
        Input = 3,
        /// Entity type: Output
        Output = 4,
        /// Entity type: Speaker
        Speaker = 5,
        /// Entity type: Screen
        Screen = 6,
        /// Entity type: Server
        Server = 7,
        /// Entity type: TriggerEvent
        TriggerEvent = 8
    }

    /// <summary>
    /// Gateway Entity Value for Auto Alignment Config
    /// </summary> 
    public enum enumGatewayAutoAlignmentConfig
    {
        /// Value: Disabled
        disabled = 0,
        /// Value: Enabled
        enabled = 1
    }

    /// <summary>
    /// Gateway Entity Value for auto alignment state
    /// </summary> 
    public enum enumGatewayAutoAlignmentStatus
    {
        /// Status: Unknown = -1
        Unknown = -1,
        /// Status: Alignment = 0
        Alignment = 0,
        /// Status: NoAlignment
        NoAlignment = 1,
        /// Start camera alignment
        StartAutomaticAlignment = 2,
        /// Start manual camera alignment
        StartManualAlignment = 3,
        /// Command: Start manual alignment on specific camera
        cmdManualAlignment = 10
    }

    /// <summary>
    /// Gateway Entity Value for Configuration status
    /// </summary> 
    public enum enumGatewayConfigured
    {
        /// Gateway is Configured
        Configured = 0,
        /// Gateway is Not Configured
        NotConfigured = 1
    }
    /// <summary>
    /// Gateway Entity Value for connection Canale OPC - Event Server
    /// </summary> 
    public enum enumGatewayValueConnection
    {
        /// Gateway is Connected
        Connected = 0,
        /// Gateway is Disconnected
        Disconnected = 1
    }

    /// <summary>
    /// Type of OPC variable
    /// </summary> 
    public enum enumTypeVariable
    {
        /// <summary>
        /// These values are the OPC variable type codes chosen when a tag is created; reordering
        /// them changes the type of existing tags.
        /// </summary>
        Int16 = 0,
        Int32 = 1,
        Float = 2,
        String = 3,
        Boolean = 4
    };

    /// <summary>
    /// Type of command to send in delay
    /// </summary> 
    enum type_CommandToSendInDelay
    {
        /// <summary>
        /// Only the trigger event reset is scheduled with a delay, after the automatic command
        /// reset interval.
        /// </summary>
        Trigger_Event_Reset = 0
    }

    /// <summary>
    /// ContextMenuStrip_Item_Command
    /// </summary> 
    enum ContextMenuStrip_Item_Command
    {
        /// <summary>
        /// The first four values equal the matching enumEntityValueCommand values (0 to 3), so a
        /// menu choice can be cast directly to an entity command.
        /// </summary>
        StartRecording = 0,
        StopRecording = 1,
        OutputActivate = 2,
        OutputDeactivate = 3,
        /// <summary>
        /// EntityNoConnected marks a menu entry for an entity that is not connected, where no
        /// command can be sent.
        /// </summary>
        EntityNoConnected = 4,
        /// <summary>
        /// ActivateTriggerEvent is 5 here but 11 in enumTriggerEventCommand, so it must be mapped
        /// explicitly rather than cast.
        /// </summary>
        ActivateTriggerEvent = 5,
    }
}
