/*
 * Gathers the fixed values the OPC server shares across its code. These cover window and product
 * texts, demo timing, numeric limits for editable settings, log and dialog messages, icon indices,
 * XML element names with their default values, OPC tag names with descriptions and type codes,
 * starting tag values, TCP command words and CSV export headers. The class holds no state and runs
 * no code; other code reads each constant through the class name. Because these are C# const
 * fields, each value is written into the code that uses it when that code is compiled, so a change
 * takes effect only once the users are rebuilt.
 */
using System;

namespace OPC_Milestone
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and only code in this assembly
    /// reads these constants; rebuilding this one project is enough to apply a changed value
    /// everywhere it is used.
    /// </summary>
    class Config
    {
        #region DEMO mode
        //Two (2) hours in milliseconds
        public const Int32 _TIMER_DEMO_VERSION_INTERVAL = 7200000;

        //_LICENSE_DEMO_EXPIRATION_STR must be without any milliseconds/10th of milliseconds and even without any timezone shift
        public const string _LICENSE_DEMO_EXPIRATION_STR = "2019-08-31 23:59:59";

        public const string _TitleForm = "OPC-SERVER Milestone - Corporate";
        /// <summary>
        /// The demo title is kept apart from the main title, so the demo marking can be shown or
        /// left out on its own.
        /// </summary>
        public const string _TitleFormDEMO = "DEMO version";
        #endregion

        /// <summary>
        /// Product identity texts in the shape of assembly attributes; _Version keeps the four-part
        /// major.minor.build.revision form that System.Version parses.
        /// </summary>
        public const string _Title = "OPC-Milestone-Corporate";
        public const string _Description = "BRADATO OPC Server - Milestone Corporate";
        public const string _Configuration = "";
        public const string _Company = "BRADATO";
        public const string _Product = "OPC Server Milestone -- XProtect Corporate";
        public const string _Copyright = "Copyright ©  2019";
        public const string _Trademark = "";
        public const string _Culture = "";
        public const string _Version = "1.0.10.0";
        public const string _VersionSDK = "Milestone System - MIP SDK version 2019 R3";

        /// <summary>
        /// These identifiers are written in the 8-4-4-4-12 hexadecimal GUID layout, so Guid.Parse
        /// accepts them; the first two hold the same text, so comparing a value against either one
        /// gives the same result.
        /// </summary>
        public const string _GUID_BRADATO_OPC_MILESTONE = "39433436-4443-4230-2D41-3333332D3435";
        public const string _GUID_EMV_LICENSE_CORPORATE = "39433436-4443-4230-2D41-3333332D3435";
        public const string _GUID_EMV_LICENSE_ENTERPRISE = "45414541-4143-4230-2D39-4539382D3438";
        /// <summary>
        /// _NAME_OPC and _DESCR_OPC also feed the OPC name and description defaults further down,
        /// so editing either one changes those defaults too.
        /// </summary>
        public const string _DESCR_OPC = "BRADATO OPC Server - Milestone Corporate";
        public const string _NAME_LOG = "OPC-Milestone-Corporate.txt";
        public const string _NAME_OPC = "BRADATO.OPC-Milestone-Corporate";
        public const string _NAME_OPC_EXE = "OPC-Milestone-Corporate.exe";
        public const string _NAME_SERVER = "OPC-Milestone-Corporate";
        /// <summary>
        /// Verbatim string, so the single backslash stays literal; the value is an absolute path
        /// rooted on a drive.
        /// </summary>
        public const string _PATH_LOG_OPC = @"c:\BRADATO.OPC-Milestone-Corporate.txt";
        public const string _VENDOR_INFO = "BRADATO OPC Server - Milestone Corporate";

        /// <summary>
        /// Negative results for a GUID lookup: -1 (not found) and -2 (no free position) both lie
        /// below any zero-based list position. A caller can therefore tell a found index (0 or
        /// more) from the two failures, and must check for them before indexing.
        /// </summary>
        public const int _GUID_NO_FOUND_IN_LISTENTITY = -1;
        public const int _GUID_NO_FREE_POSITION = -2;

        /// <summary>
        /// The limits below come in _NUM_MIN_/_NUM_MAX_ pairs, and a value is accepted when min
        /// &lt;= value &lt;= max; the row limit for the log stands alone.
        /// </summary>
        public const int _NUM_MAX_ROWs_LOG = 100;
        /// <summary>
        /// The detector ID allows 0 to 9999999, which is any value of at most seven decimal digits;
        /// the XML default ID of 0 is the minimum.
        /// </summary>
        public const int _NUM_MAX_TCP_DETECTOR_ID = 9999999;
        public const int _NUM_MIN_TCP_DETECTOR_ID = 0;
        /// <summary>
        /// 1024 to 49151 is the registered-port range, leaving out the well-known ports 0 to 1023
        /// and the dynamic ports from 49152 up; the default detector port of 11800 falls inside it.
        /// </summary>
        public const int _NUM_MAX_TCP_DETECTOR_PORT = 49151;
        public const int _NUM_MIN_TCP_DETECTOR_PORT = 1024;
        public const int _NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS = 100000;
        public const int _NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS = 5000;
        /// <summary>
        /// The status update interval runs from 500 to 100000 ms, and the XML default of 500 equals
        /// the minimum, so any shorter interval is out of range.
        /// </summary>
        public const int _NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE = 100000;
        public const int _NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE = 500;
        /// <summary>
        /// The lower bound of 1 keeps the GUI refresh interval above zero.
        /// </summary>
        public const int _NUM_MAX_GATEWAY_GUI_REFRESH_MS = 100000;
        public const int _NUM_MIN_GATEWAY_GUI_REFRESH_MS = 1;
        /// <summary>
        /// Gateways run from 1 to 50 and entities per gateway from 1 to 7000. At both upper limits
        /// one configuration describes 50 × 7000 = 350000 entities. The XML defaults of 1 gateway
        /// and 100 entities sit inside these bounds.
        /// </summary>
        public const int _NUM_MAX_GATEWAY_CONFIG = 50;
        public const int _NUM_MIN_GATEWAY_CONFIG = 1;
        public const int _NUM_MAX_ENTITY_GATEWAY_CONFIG = 7000;
        public const int _NUM_MIN_ENTITY_GATEWAY_CONFIG = 1;
        /// <summary>
        /// Size limit in bytes: 2048000 / 1024 = 2000 KiB, just under 2 MiB (2097152 bytes).
        /// </summary>
        public const int _MAX_BYTE_LOG_FILE = 2048000;

        //OPC log // timer for status item update LOW, MEDIUM OR HIGH LEVEL LOG 
        public const string _NAME_LOG_FILE = @"//LOG//OPC_Milestone_Corporate_LOG_";
        /// <summary>
        /// Verbatim strings, so the doubled forward slashes stay in the text exactly as written;
        /// the file prefix starts with the same directory part and ends in an underscore.
        /// </summary>
        public const string _NAME_LOG_DIRECTORY_OPC_LOG = @"//LOG";
        /// <summary>
        /// The three detail level names, matched by the _MSG_INFO_LOG_ messages that report a
        /// change to LOW, MEDIUM or HIGH detail.
        /// </summary>
        public const string _LOG_LOW = "LOW";
        public const string _LOG_MEDIUM = "MEDIUM";
        public const string _LOG_HIGH = "HIGH";

        /// <summary>
        /// Source labels that say which side a log entry comes from: the server itself, the video
        /// system or the OPC communication library.
        /// </summary>
        public const string _SOURCE_OPC_SERVER = "OPC Server";
        public const string _SOURCE_MILESTONE = "Milestone";
        public const string _SOURCE_WTOPCSvr = "WTOPCSvr";

        public const string _STATISTICS_NUMBER_TAGS = "Number of Tags";
        public const string _STATISTICS_START_TIME = "Start Time";
        public const string _STATISTICS_EXECUTION_DURATION = "Execution Duration";

        public const string _MSG_INFO_SERVICE_STARTED = "Service started.";
        public const string _MSG_INFO_LOADING_CONFIGURATION = "Loading XML Configuration";
        /// <summary>
        /// These two end in a colon and a space, so further text is joined after them instead of
        /// being formatted in.
        /// </summary>
        public const string _MSG_INFO_REGISTRATION = "Registration: ";
        public const string _MSG_INFO_REGISTRATION_DELETE = "Delete registration: ";
        public const string _MSG_INFO_LOAD_SETTINGS = "Loaded and initialized: SETTINGS, successfully.";
        /// <summary>
        /// Strings with {0}, {1} are composite formats for String.Format, which throws
        /// FormatException when a placeholder has no matching argument; this one needs two, the
        /// gateway and then the entity count.
        /// </summary>
        public const string _MSG_INFO_LOAD_GATEWAY = "Loaded and initialized: GATEWAY[{0}] with max. {1} ENTITY(s), successfully.";
        public const string _MSG_INFO_LOAD_XML = "Save XML Configuration into OPC Memory successfully - Configured: {0} GATEWAY(s).";
        public const string _MSG_INFO_INITIALIZATION = "OPC Server Session Initialization";
        public const string _MSG_INFO_NUMGATEWAY_VS_MAXNUMGATEWAY = "Number Gateway Configured = {0}, Max. Number Gateway = {1}.";
        public const string _MSG_INFO_INITIALIZATION_WTOPSVR = "Initiating OPC comunication.";
        public const string _MSG_INFO_STARTING_UPDATE = "Starting Update System Status";
        public const string _MSG_INFO_DISCONNECT_CLIENT = "Server Application to request that all Clients gracefully disconnect.";
        public const string _MSG_INFO_DELETE_TAGS = "Deleted {0} OPC TAG(s) successfully.";
        public const string _MSG_INFO_CREATE_TAGS = "Created {0} OPC TAG(s) successfully.";
        public const string _MSG_INFO_CLOSE_APPLICATION = "Close Application.";
        public const string _MSG_INFO_OPC_START = "Started... OPC server starts to update the status of MILESTONE GATEWAY and OPC TAGs";
        public const string _MSG_INFO_OPC_STOP = "Stopped... OPC server stops to update the status of MILESTONE GATEWAY and OPC TAGs";
        public const string _MSG_INFO_CONNECTION_GATEWAY = "GATEWAY [{0}] connected successfully.";
        public const string _MSG_INFO_REMOVE_ALL_MILESTONE_SERVER = "Remove All MILESTONE Servers.";
        public const string _MSG_INFO_LOG_LOW = "Changed the level of detail of the Log: LOW detail.";
        public const string _MSG_INFO_LOG_MEDIUM = "Changed the level of detail of the Log: MEDIUM detail.";
        public const string _MSG_INFO_LOG_HIGH = "Changed the level of detail of the Log: HIGH detail.";
        public const string _MSG_INFO_CAMERA_LICENSED = "The camera {0} <{1}> is licensed by BRADATO.";
        public const string _MSG_INFO_EVENT_LICENSED = "The event {0} <{1}> is licensed by BRADATO.";
        /// <summary>
        /// Needs two arguments, and the next message needs five, {0} to {4}, in the order speaker,
        /// output, camera, microphone, input.
        /// </summary>
        public const string _MSG_INFO_MONITORED_DEVICES = "Objects monitored: TRIGGER EVENT [{0}] RECORDING SERVER [{1}]";
        public const string _MSG_INFO_MONITORED_RECORDING_SERVER_DEVICES = "(SPEAKER [{0}]; OUTPUT [{1}]; CAMERA [{2}]; MICROPHONE [{3}]; INPUT [{4}])";

        public const string _MSG_ERROR_SERVICE_STARTED = "Service no started.";
        public const string _MSG_ERROR_WRITE_TO_LOG = "Write log to file.";
        public const string _MSG_ERROR_DIRECTORY_LOG_CREATION = "Creation directory log.";
        public const string _MSG_ERROR_REGISTRATION = "Registration OPC: ";
        public const string _MSG_ERROR_UN_REGISTRATION = "Un-Registration OPC: ";
        public const string _MSG_ERROR_DISCONNECT_CLIENT = "Server Application to request that all Clients gracefully disconnect, no completed.";
        public const string _MSG_ERROR_DELETE_TAGS = "Deleted all OPC TAG(s) no completed.";
        public const string _MSG_ERROR_UN_INITIALIZATION_WTOPSVR = "Un-Initiating OPC comunication.";
        public const string _MSG_ERROR_COMMAND_NO_VALID = "COMMAND: no valid";
        public const string _MSG_ERROR_COMMAND_NO_VALID_NO_LICENSED = "COMMAND: no valid - Camera is not licensed by BRADATO.";
        public const string _MSG_ERROR_MEMORY_ALLOCATION = "Memory Allocation Error";
        public const string _MSG_ERROR_PATH_INCORRECT = "Incorect absolute Path";
        /// <summary>
        /// Verbatim string ending in a space, so detail appended after it stays separated from the
        /// sentence.
        /// </summary>
        public const string _MSG_ERROR_DLL_LOADING = @"Error dll loading. Check file presence: WTOPCSvr.dll, BRADATO_OPC_Library.dll, into the folder where the application runs. ";
        public const string _MSG_ERROR_XML_LOADING = "Error XML loading.";
        /// <summary>
        /// Takes one argument, the file name shown between the brackets.
        /// </summary>
        public const string _MSG_ERROR_XML_OBJECT_LOADING = "Error XML Object loading. Please correct the error or delete the file [{0}]";
        public const string _MSG_ERROR_REMOVE_ALL_MILESTONE_SERVER = "Error Remove All MILESTONE Servers.";
        public const string _MSG_ERROR_NO_DEVICE_CONFIGURED_TO_BE_MONITORED = "No device has been configured to be monitored. Is automatically set camera monitoring.";

        /// <summary>
        /// Takes the gateway number, then the manageable count; for example, formatting with 3 and
        /// 1 gives "Delete GATEWAY 3, is possible to manage only 1 GATEWAY(s).".
        /// </summary>
        public const string _MSG_ATTENTION_GATEWAY_DELETE_WITHOUT_RANGE = "Delete GATEWAY {0}, is possible to manage only {1} GATEWAY(s).";
        public const string _MSG_ATTENTION_GATEWAY_MANAGED_AFTER_DELETION = "Managed {0} GATEWAY(s).";
        public const string _MSG_ATTENTION_LOAD_CONFIG_XML_NO_FOUND = "Load XML configuration: Not Found XML File - Load Deafualt Configuration file into memory.";
        /// <summary>
        /// Takes the gateway number; the following message takes the gateway and then the entity.
        /// </summary>
        public const string _MSG_ATTENTION_GATEWAY_CONNECTION_FAILED = "Connection Gateway [{0}]... FAILED.";
        public const string _MSG_ATTENTION_ENTITY_PROXY_IS_NOT_RUNNING = "GATEWAY [{0}] ENTITY [{1}] is not running.";

        public const string _ERROR = "Error";
        public const string _EXIT = "Are you sure you want to close the application?";
        public const string _RESTART_SERVER = "ATTENTION! The new configuration includes the change of parameters needed to create the static number of opc tags. If you load the new configuration, the system will stop the server and recreate the tags, then re-enable the functionality. Are you sure you want to change the configuration?";
        public const string _CLEAR_LOG = "Are you sure you want to clear all application's Log?";
        public const string _QUESTION = "Question";
        public const string _UPDATE_ALL_STATUS = "Are you sure you want reload xml file?";
        public const string _UPDATE_SYSTEM_CONFIGURATION = "Are you sure you want Save new System Configuration?";
        public const string _CONNECT_IN_PROGRESS = "Connection in progress ";
        public const string _CONNECTED = "Connected";
        public const string _DISCONNECTED = "Disconnected";
        public const string _NO_SERVER_CONFIGURED = "No server configured";
        /// <summary>
        /// The demo and license notices are shown in numbered parts. Part _2 ends in a space but _3
        /// does not, so any text joined after _3 needs its own separator.
        /// </summary>
        public const string _MSG_DEMO_SESSION_START_1 = "Some required OPC-Milestone-Corporate licenses are not installed.";
        public const string _MSG_DEMO_SESSION_START_2 = "OPC-Server will run in DEMO version for ";
        public const string _MSG_DEMO_SESSION_START_3 = "OPC-Server will run in DEMO version until";
        public const string _MSG_DEMO_SESSION_ELAPSED_1 = "DEMO version timeout has expired.";
        public const string _MSG_DEMO_SESSION_ELAPSED_2 = "OPC-Server is shutting down.";
        public const string _MSG_LICENSED_SESSION_1 = "Product Licenses are installed correctly.";
        public const string _MSG_LICENSED_SESSION_2 = "Product Licensed by BRADATO.";

        /// <summary>
        /// The configuration file is named without a directory.
        /// </summary>
        public const string _NAME_XML = "Configurator.xml"; 
        /// <summary>
        /// Icon indices run without gaps from 0 to 12, which fits a zero-based image index; a new
        /// icon would take 13.
        /// </summary>
        public const int _ICON_SELECTION = 0;
        public const int _ICON_TAG = 1; 
        public const int _ICON_WRITE = 2; 
        public const int _ICON_SETTINGS = 3; 
        public const int _ICON_RED = 4; 
        public const int _ICON_GREEN = 5; 
        public const int _ICON_CAMERA = 6; 
        public const int _ICON_MICROPHONE = 7; 
        public const int _ICON_INPUT = 8; 
        public const int _ICON_OUTPUT = 9; 
        public const int _ICON_SPEAKER = 10;
        public const int _ICON_NO_DEVICE = 11;
        public const int _ICON_TRIGGER_EVENT = 12;

        public const int _numberXMLElement = 22;
        /// <summary>
        /// XML defaults are held as the text that appears in the file, so numeric and boolean
        /// defaults must be parsed before use. Each numeric default stays inside its limits above:
        /// 10000 lies within 5000 to 100000, and 500 is the status minimum.
        /// </summary>
        public const string _XML_DEFAULT_TCP_DETECTOR_ENABLE = "false";
        public const string _XML_DEFAULT_TCP_DETECTOR_ID = "0";
        public const string _XML_DEFAULT_TCP_DETECTOR_PORT = "11800";
        public const string _XML_DEFAULT_SETTINGS_NUMBER_RECONNECTION_ATTEMPTS = "10000";
        public const string _XML_DEFAULT_SETTINGS_SYSTEM_STATUS_UPDATE_MILLISECOND = "500";
        /// <summary>
        /// Unlike the string defaults around it, the CSV delimiter is a char, so it can go straight
        /// where one separator character is expected.
        /// </summary>
        public const char  _XML_DEFAULT_SETTINGS_DEFAULT_VALUE_CSV_EXPORT_DELIMITER = ';';
        public const string _XML_DEFAULT_SETTINGS_DEFAULT_FULL_EXPORT = "0";
        public const string _XML_DEFAULT_SETTINGS_DEFAULT_AUTOMATIC_COMMAND_RESET_MSEC = "5000";
        public const string _XML_DEFAULT_OPC_PROTOCOL_Delimiter = ".";
        /// <summary>
        /// These two defaults are constants built from other constants, so they always equal
        /// _NAME_OPC and _DESCR_OPC.
        /// </summary>
        public const string _XML_DEFAULT_OPC_PROTOCOL_OPC_name = _NAME_OPC;
        public const string _XML_DEFAULT_OPC_PROTOCOL_OPC_description = _DESCR_OPC;
        public const string _XML_DEFAULT_OPC_PROTOCOL_MaxNumberGateway = "1";
        public const string _XML_DEFAULT_OPC_PROTOCOL_MaxNumberEntity = "100";
        /// <summary>
        /// All ten filter defaults are "true"; the last three line up with the three keys of the
        /// camera events section below.
        /// </summary>
        public const string _XML_DEFAULT_FilterItemDisplayed_isTriggerEvent = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isRecordingServer = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isSpeakerDisplayed = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isOutputDisplayed = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isMicrophoneDisplayed = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isInputDisplayed = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isCameraDisplayed = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isCameraRecordingEventEnabled = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isCameraMotionDetectorEventEnabled = "true";
        public const string _XML_DEFAULT_FilterItemDisplayed_isCameraPtzEventEnabled = "true";

        public const string _XML_DEFAULT_GATEWAY_ID = "1";
        public const string _XML_DEFAULT_GATEWAY_Description = "EXAMPLE";
        public const string _XML_DEFAULT_GATEWAY_IP = "127.0.0.1";
        public const string _XML_DEFAULT_GATEWAY_User = "username";
        public const string _XML_DEFAULT_GATEWAY_Password = "password";
        public const string _XML_DEFAULT_GATEWAY_AutoAlignment = "1";
        public const string _XML_DEFAULT_GATEWAY_ConnectionType = "1";

        /// <summary>
        /// Element names for the XML file. Key texts such as ID, Description and Enable repeat
        /// across sections, so a key is unique only inside its parent section, such as
        /// TCP_DETECTOR, GATEWAY or RECORDING_SERVER.
        /// </summary>
        public const string _TAG_XML_TCP_DETECTOR = "TCP_DETECTOR";
        public const string _TAG_XML_TCP_DETECTOR_ENABLE = "Enable";
        public const string _TAG_XML_TCP_DETECTOR_ID = "ID";
        public const string _TAG_XML_TCP_DETECTOR_PORT = "Port";
        public const string _TAG_XML_SETTINGS = "SETTINGS";
        /// <summary>
        /// The XML key ends in "_ms", so this value is a time in milliseconds, bounded by the
        /// _GATEWAY_NUM_RECONNECTION_ATTEMPTS limits: 5000 to 100000, that is 5 s to 100 s.
        /// </summary>
        public const string _TAG_XML_SETTINGS_NUM_RECONNECTION_ATTEMPTS = "ReconnectionFrequency_ms";
        public const string _TAG_XML_SETTINGS_SYSTEM_STATUS_UPDATE = "System_status_update_ms";
        public const string _TAG_XML_SETTINGS_MAX_NUM_GATEWAY = "Maximum_number_Gateway";
        public const string _TAG_XML_SETTINGS_MAX_NUM_GATEWAY_ENTITY = "Maximum_number_Entity_to_Gateway";
        public const string _TAG_XML_SETTINGS_LEVEL_LOG_DETAIL = "Level_Log_Detail";
        public const string _TAG_XML_SETTINGS_CSV_EXPORT_DELIMITER = "Delimiter_CSV_Export_File";
        public const string _TAG_XML_SETTINGS_CSV_EXPORT_FULL = "Full_Export_File";
        /// <summary>
        /// The key text carries the _ms unit, so its default of 5000 means 5000 ms, that is 5 s.
        /// </summary>
        public const string _TAG_XML_SETTINGS_AUTOMATIC_COMMAND_RESET_SEC = "Automatic_Command_Reset_ms";
        public const string _TAG_XML_OPC_PROPERTY = "OPC_PROTOCOL";
        public const string _TAG_XML_OPC_PROPERTY_DELIMITER = "Delimiter";
        public const string _TAG_XML_OPC_PROPERTY_NAME = "OPC_name";
        public const string _TAG_XML_OPC_PROPERTY_DESCRIPTION = "OPC_description";

        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED = "FILTER_ITEMS_DISPLAYED";
        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED_TRIGGER_EVENT = "TriggerEvent";
        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED_RECORDING_SERVER = "RecordingServer";
        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED_SPEAKER = "Speaker";
        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED_OUTPUT = "Output";
        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED_MICROPHONE = "Microphone";
        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED_INPUT = "Input";
        public const string _TAG_XML_FILTER_ITEMS_DISPLAYED_CAMERA = "Camera";

        /// <summary>
        /// The three keys in this section correspond to the three camera event filter defaults
        /// above.
        /// </summary>
        public const string _TAG_XML_FILTER_EVENTS_CAMERA = "FILTER_CAMERA_EVENTS";
        public const string _TAG_XML_FILTER_EVENTS_CAMERA_RECORDING = "Recording";
        public const string _TAG_XML_FILTER_EVENTS_CAMERA_MOTIONDETECTOR = "MotionDetector";
        public const string _TAG_XML_FILTER_EVENTS_CAMERA_PTZ = "Ptz";

        public const string _TAG_XML_GATEWAY = "GATEWAY";
        public const string _TAG_XML_GATEWAY_ID = "ID";
        public const string _TAG_XML_GATEWAY_DESCRIPTION = "Description";
        public const string _TAG_XML_GATEWAY_IP = "IP";
        public const string _TAG_XML_GATEWAY_CONNECTION_TYPE = "Connection_Type";
        public const string _TAG_XML_GATEWAY_USER = "User";
        public const string _TAG_XML_GATEWAY_PASSWORD = "Password";
        public const string _TAG_XML_GATEWAY_AUTO_ALIGNMENT = "AutoAlignment";
        public const string _TAG_XML_RECORDING_SERVER = "RECORDING_SERVER";
        public const string _TAG_XML_RECORDING_SERVER_ID = "ID";
        public const string _TAG_XML_RECORDING_SERVER_DESCRIPTION = "Description";
        public const string _TAG_XML_RECORDING_SERVER_OBJECTID = "ObjectID";
        public const string _TAG_XML_RECORDING_SERVER_ENABLED = "Enabled";


        /// <summary>
        /// The tag-side names repeat many XML key texts. Equal text compares equal, but editing one
        /// constant does not change its twin. Most tag entries add a _DESC text and a _TYPE_TAG
        /// code.
        /// </summary>
        public const string _TAG_TCP_DETECTOR = "TCP_DETECTOR";
        public const string _TAG_TCP_DETECTOR_ENABLE = "Enable";
        public const string _TAG_TCP_DETECTOR_ID = "ID";
        public const string _TAG_TCP_DETECTOR_PORT = "Port";
        public const string _TAG_SETTINGS = "SETTINGS";
        public const string _TAG_SETTINGS_NUM_RECONNECTION_ATTEMPTS = "ReconnectionFrequency_ms";
        public const string _TAG_SETTINGS_RECONNECTION_FREQUENCY_DESC = "System_status_update[s]"; 
        /// <summary>
        /// Type code 0 is shared by most tags, while codes 1 to 9 each occur once: 1 gateway
        /// Connection, 2 entity Connection, 3 SignalState, 4 RecordingState, 5 MotionState, 6
        /// PTZManualSessionState, 7 EventState, 8 EventActivation, 9 Enable.
        /// </summary>
        public const int _TAG_SETTINGS_RECONNECTION_FREQUENCY_TYPE_TAG = 0;
        public const string _TAG_SETTINGS_SYSTEM_STATUS_UPDATE = "System_status_update_ms";
        public const string _TAG_SETTINGS_SYSTEM_STATUS_UPDATE_DESC = "System_status_update_ms";
        public const int _TAG_SETTINGS_SYSTEM_STATUS_UPDATE_TYPE_TAG = 0;
        public const string _TAG_SETTINGS_MAX_NUM_GATEWAY = "Maximum_number_Gateway";
        public const string _TAG_SETTINGS_MAX_NUM_GATEWAY_DESC = "Maximum_number_Gateway";
        public const int _TAG_SETTINGS_MAX_NUM_GATEWAY_TYPE_TAG = 0;
        public const string _TAG_SETTINGS_MAX_NUM_GATEWAY_ENTITY = "Maximum_number_Entity_to_Gateway";
        public const string _TAG_SETTINGS_MAX_NUM_GATEWAY_ENTITY_DESC = "Maximum_number_Entity_to_Gateway";
        public const int _TAG_SETTINGS_MAX_NUM_GATEWAY_ENTITY_TYPE_TAG = 0;
        public const string _TAG_SETTINGS_DATE_XML_UPLOADED = "Date_XML_Upload";
        public const string _TAG_SETTINGS_DATE_XML_UPLOADED_DESC = "Date_XML_Upload";
        public const int _TAG_SETTINGS_DATE_XML_UPLOADED_TYPE_TAG = 0;
        public const string _TAG_OPC_PROPERTY = "OPC_PROTOCOL";
        public const string _TAG_GATEWAY = "GATEWAY";
        public const string _TAG_GATEWAY_CONFIGURED = "Configured";
        public const string _TAG_GATEWAY_CONFIGURED_DESC = "Configured";
        public const int _TAG_GATEWAY_CONFIGURED_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_ID = "ID";
        public const string _TAG_GATEWAY_ID_DESC = "ID";
        public const int _TAG_GATEWAY_ID_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_DESCRIPTION = "Description";
        public const string _TAG_GATEWAY_DESCRIPTION_DESC = "Description";
        public const int _TAG_GATEWAY_DESCRIPTION_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_IP = "IP";
        public const string _TAG_GATEWAY_IP_DESC = "IP";
        public const int _TAG_GATEWAY_IP_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_USER= "User";
        public const string _TAG_GATEWAY_USER_DESC = "User";
        public const int _TAG_GATEWAY_USER_TYPE_TAG = 0;

        /// <summary>
        /// The gateway Connection tag and the entity Connection tag share the name text but carry
        /// type codes 1 and 2, so the name alone does not tell which kind a tag is.
        /// </summary>
        public const string _TAG_GATEWAY_CONNECTION = "Connection";
        public const string _TAG_GATEWAY_CONNECTION_DESC = "Connection";
        public const int _TAG_GATEWAY_CONNECTION_TYPE_TAG = 1;
        public const string _TAG_GATEWAY_LAST_UPDATE = "LastUpdate";
        public const string _TAG_GATEWAY_LAST_UPDATE_DESC = "LastUpdate";
        public const int _TAG_GATEWAY_LAST_UPDATE_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_ALIGNMENT_STATE = "AlignmentState";
        public const string _TAG_GATEWAY_ALIGNMENT_STATE_DESC = "AlignmentState";
        public const int _TAG_GATEWAY_ALIGNMENT_STATE_TYPE_TAG = 0;
        /// <summary>
        /// The gateway resource tags have no _DESC or _TYPE_TAG partners; their starting values are
        /// the -1 entries further down.
        /// </summary>
        public const string _TAG_GATEWAY_CPU_PEEK = "CpuPeek%";
        public const string _TAG_GATEWAY_CPU_USAGE = "CpuUsage%";
        public const string _TAG_GATEWAY_DISK_FREE = "DiskFree";
        public const string _TAG_GATEWAY_MEMORY_FREE = "MemoryFree";
        public const string _TAG_GATEWAY_MEMORY_USED = "MemoryUsed";
        public const string _TAG_GATEWAY_VIRTUAL_MEMORY_FREE = "VirtualMemoryFree";
        public const string _TAG_GATEWAY_VIRTUAL_MEMORY_USED = "VirtualMemoryUsed";
        /// <summary>
        /// Entity kind names; the same kinds appear in the filter sections and icon indices above,
        /// with SCREEN and ENTITY as extra names here.
        /// </summary>
        public const string _TAG_GATEWAY_ENTITY = "ENTITY";
        public const string _TAG_GATEWAY_CAMERA = "CAMERA";
        public const string _TAG_GATEWAY_MICROPHONE = "MICROPHONE";
        public const string _TAG_GATEWAY_INPUT = "INPUT";
        public const string _TAG_GATEWAY_OUTPUT = "OUTPUT";
        public const string _TAG_GATEWAY_SPEAKER = "SPEAKER";
        public const string _TAG_GATEWAY_SCREEN = "SCREEN";
        public const string _TAG_GATEWAY_SERVER = "SERVER"; //IE: RECORDING_SERVER
        public const string _TAG_GATEWAY_TRIGGER_EVENT = "TRIGGER_EVENT";
        public const string _TAG_GATEWAY_ENTITY_NAME = "Name";
        public const string _TAG_GATEWAY_ENTITY_NAME_DESC = "Name";
        public const int _TAG_GATEWAY_ENTITY_NAME_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_ENTITY_DESCRIPTION = "Description";
        public const string _TAG_GATEWAY_ENTITY_RECORDING_SERVER = "RecordingServer";
        public const string _TAG_GATEWAY_ENTITY_RECORDING_SERVER_DESC = "RecordingServer";
        public const int _TAG_GATEWAY_ENTITY_RECORDING_SERVER_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_ENTITY_TYPE = "Type";
        public const string _TAG_GATEWAY_ENTITY_TYPE_DESC = "Type";
        public const int _TAG_GATEWAY_ENTITY_TYPE_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_ENTITY_SIGNAL_STATE = "SignalState";
        public const string _TAG_GATEWAY_ENTITY_SIGNAL_STATE_DESC = "SignalState";
        public const int _TAG_GATEWAY_ENTITY_SIGNAL_STATE_TYPE_TAG = 3;
        public const string _TAG_GATEWAY_ENTITY_TRIGGER_EVENT_STATE = "EventState";
        public const string _TAG_GATEWAY_ENTITY_TRIGGER_EVENT_STATE_DESC = "EventState";
        public const int _TAG_GATEWAY_ENTITY_TRIGGER_EVENT_STATE_TYPE_TAG = 7;
        public const string _TAG_GATEWAY_ENTITY_CAMERA_EVENT_ACTIVATION = "EventActivation";
        public const string _TAG_GATEWAY_ENTITY_CAMERA_EVENT_ACTIVATION_DESC = "EventActivation";
        public const int _TAG_GATEWAY_ENTITY_CAMERA_EVENT_ACTIVATION_TYPE_TAG = 8;
        public const string _TAG_GATEWAY_ENTITY_CONNECTED = "Connection";
        public const string _TAG_GATEWAY_ENTITY_CONNECTED_DESC = "Connection";
        public const int _TAG_GATEWAY_ENTITY_CONNECTED_TYPE_TAG = 2;
        public const string _TAG_GATEWAY_ENTITY_ENABLE = "Enable";
        public const string _TAG_GATEWAY_ENTITY_ENABLE_DESC = "Enable";
        public const int _TAG_GATEWAY_ENTITY_ENABLE_TYPE_TAG = 9;
        public const string _TAG_GATEWAY_ENTITY_RECORDING_STARTED = "RecordingState";
        public const string _TAG_GATEWAY_ENTITY_RECORDING_STARTED_DESC = "RecordingState";
        public const int _TAG_GATEWAY_ENTITY_RECORDING_STARTED_TYPE_TAG = 4;
        public const string _TAG_GATEWAY_ENTITY_MOTION_STARTED = "MotionState";
        public const string _TAG_GATEWAY_ENTITY_MOTION_STARTED_DESC = "MotionState";
        public const int _TAG_GATEWAY_ENTITY_MOTION_STARTED_TYPE_TAG = 5;
        public const string _TAG_GATEWAY_ENTITY_PTZ_MANUAL_SESSION_STARTED = "PTZManualSessionState";
        public const string _TAG_GATEWAY_ENTITY_PTZ_MANUAL_SESSION_STARTED_DESC = "PTZManualSessionState";
        public const int _TAG_GATEWAY_ENTITY_PTZ_MANUAL_SESSION_STARTED_TYPE_TAG = 6;
        public const string _TAG_GATEWAY_ENTITY_STATE = "State";
        public const string _TAG_GATEWAY_ENTITY_STATE_DESC = "State";
        public const int _TAG_GATEWAY_ENTITY_STATE_TYPE_TAG = 0;
        public const string _TAG_GATEWAY_ENTITY_COMMAND = "Command";
        public const string _TAG_GATEWAY_ENTITY_COMMAND_DESC = "Command";
        public const int _TAG_GATEWAY_ENTITY_COMMAND_TYPE_TAG = 0;

        /// <summary>
        /// Connected is 0 and disconnected is 1; the not-configured value below is also 1, so a
        /// reader of the tag sees the same number in both cases.
        /// </summary>
        public const int _TAG_VALUE_GATEWAY_CONNECTED = 0;  //  If the gateway is connected to Video server	            0x0
        public const int _TAG_VALUE_GATEWAY_DISCONNECTED = 1;   // If the gateway is disconnected from Video server	            0x1
        public const int _TAG_VALUE_GATEWAY_ID_UNKNOWN = -1; 
        public const string _TAG_VALUE_GATEWAY_DESCRIPTION_UNKNOWN = "Unknown"; 
        public const string _TAG_VALUE_GATEWAY_IP_UNKNOWN = "Unknown";
        public const string _TAG_VALUE_GATEWAY_USER_UNKNOWN = "Unknown";

        public const int _TAG_VALUE_GATEWAY_CONNECTION_NOT_CONFIGURED = 1;   // If the gateway is not configured	            0x1
        public const string _TAG_VALUE_GATEWAY_LAST_UPDATE = "Unknown"; 
        /// <summary>
        /// Each resource reading starts at -1; percentages and free or used sizes are never
        /// negative, so -1 cannot be mistaken for a real reading.
        /// </summary>
        public const int _TAG_VALUE_GATEWAY_CPU_PEEK = -1;
        public const int _TAG_VALUE_GATEWAY_CPU_USAGE = -1;
        public const int _TAG_VALUE_GATEWAY_DISK_FREE = -1;
        public const int _TAG_VALUE_GATEWAY_MEMORY_FREE = -1;
        public const int _TAG_VALUE_GATEWAY_MEMORY_USED = -1;
        public const int _TAG_VALUE_GATEWAY_VIRTUAL_MEMORY_FREE = -1;
        public const int _TAG_VALUE_GATEWAY_VIRTUAL_MEMORY_USED = -1;
        public const string _TAG_VALUE_GATEWAY_ENTITY_NAME_UNKNOWN = "Unknown";
        public const string _TAG_VALUE_GATEWAY_ENTITY_RECORDING_SERVER_UNKNOWN = "Unknown";
        /// <summary>
        /// Signal states fill one short range: -1 for unknown and 0 to 12 for the listed events,
        /// where 0 means back online rather than a start.
        /// </summary>
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_UNKNOWN = -1;
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_START = 1; // Event: A block of devices started recording.Happens when a VideoOS Server starts one ongoing Timed recording. Also length of pre-recording buffer for individual cameras can cause this event to appear more than once after an on - ongoing recording is stopped.Identifer = Recording Server Id	
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_STOP = 2; // Event: A block of devices stopped recording after an ongoing Timedrecording.Happens when a VideoOS Server stop one ongoing Timed recording.Identifer = Recording Server Id	
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NO_RESPONDING = 3; // Event: If a  Recording Server is offline	Identifer =  Recording Server Id
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_RUN_OUT_DISK_SPACE = 4; // Event: If a  Recording Server runs out of disk space in one of its storage locations	Identifer = Recording Server Id
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_OK = 0; // Event: Recording Server  back online	Identifer =  Recording Server Id
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_MOTION_DETECTED = 5; // Event:  Motion is detected on the Camera device	Identifier =  Camera Device Id
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_EXTERNAL_EVENT = 6; // Event : an API-defined event is triggered using metadata Identifier = PluginEvent Id	
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_ARCHIVE_FAILURE = 7; // Event : Is called on backup archive failure.Identifier = Archive name	
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_ARCHIVE_MOVE_FAILURE = 8; // Event: Is called on backup archive move failure.Identifier = Archive name	
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NOTIFICATION_DEFINE_ENGINE = 9; // Event: If free partition space passes subscribed threshold; please call DefineEngine method	Identifier = VMS database id of system recording server

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NOTIFICATION_CAMERA_ADDED = 10; // Event: Defines that the camera has connection to the image server
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NOTIFICATION_PIR_ADDED = 11;// Event: Defines that the microphone has connection to the image server
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_OTHER = 12;// No valid level detail.

        /// <summary>
        /// Recording states run from -1 (unknown) through 0 (disabled) and 1 (off) to 2 and 3 (on,
        /// by system or by user) and 4 (about to stop); every state named ON has a value of 2 or
        /// more.
        /// </summary>
        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_UNKNOWN = -1;
        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_DISABLED = 0;
        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_OFF = 1;
        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_ON_BY_SYSTEM = 2;
        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_ON_BY_USER = 3;
        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_ON_ABOUT_TO_STOP = 4;
        public const string _TAG_VALUE_GATEWAY_ENTITY_GUID_UNKNOWN = "";

        public const string _TYPE = "1";
        public const string _NAME = "1";
        public const string _TCP_ID = "1;1"; //1;N°Gateway; N°Device(Entity)
        /// <summary>
        /// ACK and NACK read as reply words, while the remaining entries name the commands.
        /// </summary>
        public const string _TCP_COMMAND_ACK = "ACK";
        public const string _TCP_COMMAND_NACK = "NACK";
        public const string _TCP_COMMAND_ID = "ID";
        public const string _TCP_COMMAND_HELP = "HELP";
        public const string _TCP_COMMAND_GET_PATH = "GET_PATH";
        public const string _TCP_COMMAND_GET_IP = "GET_IP";
        public const string _TCP_COMMAND_GET_HOST_NAME = "GET_HOST_NAME";
        public const string _TCP_COMMAND_START_TIMER_DETECTORE = "START_TIMER_DETECTORE";
        public const string _TCP_COMMAND_STOP_TIMER_DETECTORE = "STOP_TIMER_DETECTORE";
        public const string _TCP_COMMAND_UPDATE_XML = "UPDATE_XML";
        public const string _TCP_COMMAND_SET_PATH = "SET_PATH";

        /// <summary>
        /// Header texts for the three CSV export columns, in column order.
        /// </summary>
        public const string CSV_OP_TAG_col1 = "Full Tag name";
        public const string CSV_OP_TAG_col2 = "Tag description text";
        public const string CSV_OP_TAG_col3 = "OPC Class";

        /// <summary>
        /// Zero-based grid column positions: path at 0, name at 1 and OPC class at 2; inserting a
        /// column means shifting every later index.
        /// </summary>
        public const int index_Datagrid_OPC_TAG_Path = 0;
        public const int index_Datagrid_OPC_TAG_Name = 1;
        public const int index_Datagrid_OPC_Class = 2; 
        /// <summary>
        /// Fixed driver name and description texts used in the CSV export.
        /// </summary>
        public const string _csvExportNameOPCDriver = "Milestone_Corporate";
        public const string _csvExportDescriptionOPC = "Milestone_OPC_Server";
    }
}
