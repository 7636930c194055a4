using System;
using System.IO;
using System.Xml.Serialization;

//! OPC Milestone namespace
namespace OPC_Milestone
{
    ///
    /// <summary>This class describes the XML nodes to retrive OPC information from initialization file.</summary>
    /// INIT_FILE: File with configuration info used during initialization of gateway OPC
    /// CLASS: XML_OPC_Property
    /// XML_NODE: N1 OPC_property
    /// 
    //  <?xml version="1.0" encoding="ISO-8859-1" standalone="no" ?> 
    //  <parameters_GENERAL version="1.0">
    //    <OPC_property>
    //      <parameter_1 name="OPC_delimiter">.</parameter_1>
    //      <parameter_2 name="OPC_name">S4S.OPC-Milestone-Corporate</parameter_2>
    //      <parameter_3 name="OPC_description">S4S OPC Server - Milestone Corporate</parameter_3>
    //    </OPC_property>
    //  </parameters_GENERAL>
    ///
    public class XML_OPC_Property
    {
        //! Delimiter wittch is used to seperate OPC Tags
        public String strDelimiter;
        //! Name of OPC Server
        public String strOPC_name;
        //! Description of OPC Server
        public String strOPC_description;

        /// <summary>
        /// The defaults match the sample initialization file, so a file that omits this node still
        /// yields a usable delimiter, server name and description.
        /// </summary>
        public XML_OPC_Property()
        {
            // Tag names are built by joining path parts with this delimiter, so changing it
            // renames every published tag.
            this.strDelimiter = ".";
            this.strOPC_name = "S4S.OPC-Milestone-Corporate";
            this.strOPC_description = "S4S OPC Server - Milestone Corporate";
        }
    }

    ///
    /// <summary>This class describes the XML nodes to retrive OPC Setting information from initialization file.</summary>
    /// INIT_FILE: File with configuration info used during initialization of gateway OPC
    /// CLASS: XML_Setting
    /// XML_NODE: N1 Setting
    /// 
    //  <?xml version="1.0" encoding="ISO-8859-1" standalone="no" ?> 
    //  <parameters_GENERAL version="1.0">
    //    <OPC_setting>
    //      <parameter_1 name="SearchDevice_Frequency_ms">5000</parameter_1>
    //      <parameter_2 name="Refresh_Frequency_ms">500</parameter_2>
    //      <parameter_3 name="LOG_detail">HIGH</parameter_3>
    //      <parameter_4 name="CSV_export_delimiter">;</parameter_4>
    //      <parameter_5 name="CSV_export_full">0</parameter_5>
    //      <parameter_6 name="Automatic_command_reset_sec">5000</parameter_6> *! Only for not Latch Event Tag
    //    </OPC_setting>
    //  </parameters_GENERAL>
    ///
    public class XML_Settings
    {
        //! Reconnection frequency, measured in mS ...
        public string strReconnectionFrequency;

        //! Detail of LOG
        public enumLOGdetail enumLogDetail;

        //! Refresh frequency, measured in mS ...
        public string strStatusUpdate_ms;

        //! Delimiter of CSV to export ...
        public char strCSVexportDelimiter;

        //! Export of Tags in CSV: all or only updated ...
        public string strExport_Full;

        //! Delay for automatic Command reset (if not Latch Event)
        public string strAutomaticCommandReset_Sec;



        /// <summary>
        /// These defaults apply whenever the file lacks a setting; the numeric values are held as
        /// strings and must parse as integers where they are used.
        /// </summary>
        public XML_Settings()
        {
            // The reconnection default is 10000 ms, while the sample file shows 5000, so the two
            // differ when the setting is absent.
            this.strReconnectionFrequency = "10000";
            this.strStatusUpdate_ms = "500";
            // Low is the default so that a missing LOG_detail produces the least output.
            this.enumLogDetail = enumLOGdetail.Low;
            this.strCSVexportDelimiter = ';';
            // "0" means only updated tags are exported; any other value exports the full tag list.
            this.strExport_Full = "0";
            // Despite the "_Sec" name, the sample file and this default both use 5000, and the
            // reset applies only to non-latched event tags.
            this.strAutomaticCommandReset_Sec = "5000";

        }

        /// <summary>
        /// Maps the log level to the upper-case text used in the initialization file; any value
        /// outside the enum falls back to "LOW".
        /// </summary>
        public String getLOGDetail()
        {
            switch(this.enumLogDetail)
            {
                case enumLOGdetail.Low:
                    return "LOW";
                case enumLOGdetail.Medium:
                    return "MEDIUM";
                case enumLOGdetail.High:
                    return "HIGH";
                default:
                    return "LOW";
            }
        }
    }
}
