using System;
using System.Drawing;
using System.Windows.Forms;

namespace OPC_Milestone
{
	/// <summary>
	/// State of license.
	/// </summary> 
    enum LicenseState
	{
        /// State: None = -1
        none = -1,
        /// State: DEMO version is starting for licensed product.
        DEMOversionStarting = 0,
        /// State: DEMO version is running for licensed product.
        DEMOversionRunning = 1,
        /// State: DEMO version is expired for licensed product.
        DEMOversionExpired = 2,
        /// State: Software is correctly licensed.
        Licensed = 3,
    }

	/// <summary>
	/// Image of LOG
	/// </summary> 
    public enum enumImageLOG
    {
        /// Image of LOG: Generic
        Info = 0,
        /// Image of LOG: Event
        Event = 1,
        /// Image of LOG: Error
        Error = 2,
        /// Image of LOG: Attention
        Attention = 3,
        /// Image of LOG: Load
        Load = 4,
        /// Image of LOG: Save
        Save = 5,
        /// Image of LOG: Command
        Command = 6
    }

	/// <summary>
	/// State of tray icon
	/// </summary> 
    public enum enumIconTrayState
    {
        /// Tray normal status
        normal = 0,
        /// Tray play status
        play = 1,
        /// Tray stop status
        stop = 2,
        /// Tray closing status
        closing = 3,
        /// Waiting for clients to disconnect
        waitDisconnectionClient = 4
    }

	/// <summary>
	/// Type of messagge attention
	/// </summary> 
    public enum enumIconMessageAttention
    {
        /// Type Info
        infomation = 0,
        /// Type Warning
        attention = 1,
        /// Type Error
        error = 2
    }

    /// <summary>
    /// EVI enum connection (SingleQuery)
    /// </summary> 
    public enum EVI_enum_ConnectionType
    {
        /// EVI Request over AD_URL
        AD = 1,
        /// EVI Request over Basic_URL
        Basic = 2,
        /// EVI Request over SOAP XMLHTTP Client and Connection
        Current = 3
    }
}
