/*
 * Builds the OPC tags that mirror a few server settings, the first gateway and that gateway's
 * entities, and on later calls pushes fresh values into those same tags. One method runs in two
 * modes. With _isCreation true it appends a TagsProperty to OPCInterface.listTags and a slot to
 * TagHandle for each tag, then registers the tag through WtOPCsvr_DLL.CreateTag. With it false it
 * walks the identical sequence and calls UpdateTag on the stored handles. Both modes advance one
 * counter, tT, in the same order, so a tag's listTags position, its TagHandle slot and the
 * indexTAG_* fields written back onto settings, gateway and entity objects all point at the same
 * tag.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using System.ServiceProcess;

using VideoOS.Platform;
using VideoOS.Platform.Messaging;
using Microsoft.Win32;
using VideoOS.Platform.SDK.Platform;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Registers every tag when _isCreation is true and refreshes them otherwise. Creation
        /// reads and writes listTags[tT] with tT starting at 0, so listTags and TagHandle must be
        /// empty when creation starts. Otherwise the properties would land on older entries while
        /// CreateTag still registers new tags. A refresh reads TagHandle[tT] in the same order, so
        /// it needs an earlier creation pass made with the same number of gateways and entities. If
        /// an entity is added, the refresh reaches a TagHandle slot that was never added; if one is
        /// removed, the trailing handles are skipped.
        /// </summary>
        private void OPC_Tags_Maker(bool _isCreation, bool _isAllTagUpdate)
        {

            //Standard variables
            int tT = 0; //index tag
            // Prefix ending in the delimiter, such as SETTINGS plus delimiter, that each tag name
            // is appended to. It is assigned only in creation mode, because a refresh addresses
            // tags by handle and never builds names.
            string szGlobalTagName = "";
            // Full name of the tag currently being built. Creation stores it both in listTags and
            // in the CreateTag call, so the two always agree.
            string szTagName = "";
            // True when the gateway (and later the entity) whose data feeds the next tags exists.
            // When it is false, each tag still gets created or updated, but with a placeholder
            // value instead of a read into listGateway.
            bool boolValueOK;

            // Creation mode clears lockDeleteTag before any tags are added and, unless LOGdetail
            // is Low, writes an info line to the log.
            if (_isCreation)
            {
                lockDeleteTag = false;

                if (LOGdetail != enumLOGdetail.Low)
                {
                    string szMessage;
                    // The count is read here, before this call appends any entries to listTags.
                    // The message therefore reports how many entries the list held on entry.
                    szMessage = "Created " +
                    OPCInterface.listTags.Count +
                    " OPC TAG(s) successfully.";
                    OPC_LOG(enumImageLOG.Info, "WTOPCSvr", szMessage);

                }
            }

            //first tag for new OPC delimiter
            if (_isCreation)
            {
                // The delimiter is copied from objOPC_Property into OPC_Delimiter once per
                // creation pass. Every prefix below reads OPC_Delimiter, so changing the property
                // has no effect on tag names until tags are created again.
                OPC_Delimiter = OPCInterface.objOPC_Property.strDelimiter;
                // All settings tags share this prefix. If the delimiter were a dot, the first tag
                // below would be named SETTINGS.ReconnectionFrequency_ms.
                szGlobalTagName = "SETTINGS" + OPC_Delimiter;
              
            }

            #region S4S settings
            // The settings tags are produced before any gateway tag whatever the gateway list
            // holds, so they take listTags positions 0, 1 and 2 on every creation pass.
            if (_isCreation)
            {
                // The new entry and the zero placeholder in TagHandle must be added before the
                // listTags[tT] and TagHandle[tT] writes below. Without them those indexers would
                // point one past the end of each list.
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                // A command kind other than NoCommandTag marks the tag as one whose writes are
                // handled as commands. An indexGateway and indexEntity of -1 mark it as belonging
                // to no gateway or entity.
                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandSettingsReconnection;
                OPCInterface.listTags[tT].indexGateway = -1;
                OPCInterface.listTags[tT].indexEntity = -1;
                // The tag's position is stored on objSettings so code elsewhere can find this tag
                // in listTags and TagHandle without searching by name.
                OPCInterface.objSettings.indexTAG_intReconnectionFrequency = tT;

                szTagName = szGlobalTagName + "ReconnectionFrequency_ms";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "System_status_update[s]";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int32;

                // The placeholder 0 added above is replaced by the handle CreateTag returns. In
                // this method the last CreateTag argument is true for exactly the tags whose
                // enumIsWrite is not NoCommandTag, and false for the rest.
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, OPCInterface.objSettings.intReconnectionFrequency, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);

                tT++;
            }
            else
            {
                // A refresh leaves listTags untouched and only sends the current reconnection
                // frequency, with GOOD quality, through the handle saved at this position during
                // creation.
                WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], OPCInterface.objSettings.intReconnectionFrequency, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);

                // Each update branch must advance tT exactly as its creation branch does. Skipping
                // or adding an increment would shift every later refresh onto the wrong handle.
                tT++;
            }
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                // Second settings tag, at position 1. It carries the status update interval and is
                // a settings command tag like the one before it.
                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandSettingsSystemStatus;
                OPCInterface.listTags[tT].indexGateway = -1;
                OPCInterface.listTags[tT].indexEntity = -1;
                OPCInterface.objSettings.indexTAG_intStatusUpdate_ms = tT;

                // The tag name and the description stored in listTags are the same text here, so a
                // lookup by either finds this tag.
                szTagName = szGlobalTagName + "System_status_update_ms";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "System_status_update_ms";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int32;

                // Registered as an Int32 with GOOD quality and the same command flag as the
                // reconnection tag, since both are settings command tags.
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, OPCInterface.objSettings.intStatusUpdate_ms, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);

                tT++;
            }
            else
            {
                WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], OPCInterface.objSettings.intStatusUpdate_ms, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);

                tT++;
            }
			
            // Third settings tag, at position 2. It is a read-only string showing when the XML was
            // uploaded.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                //XML upload
                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[tT].indexGateway = -1;
                OPCInterface.listTags[tT].indexEntity = -1;
                // This index is kept on OPCInterface itself rather than on objSettings, so code
                // that refreshes this tag looks for its position there.
                OPCInterface.indexTAG_dateXMLUploaded = tT;

                szTagName = szGlobalTagName + "Date_XML_Upload";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "Date_XML_Upload";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.String;

                // The value is converted to text with ToString at the moment of creation. Because
                // the tag is NoCommandTag, the last CreateTag argument is false.
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, OPCInterface.dateXMLUploaded.ToString(), WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                tT++;
            }
            else
            {
                // A refresh calls ToString again, so the tag follows any new upload recorded in
                // dateXMLUploaded.
                WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], OPCInterface.dateXMLUploaded.ToString(), WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);

                tT++;
            }
            #endregion

            #region GATEWAY properties
            // tG is set to 0 and never changed, so only the first entry of listGateway ever gets
            // tags. Every gateway tag name below carries the number tG + 1, which gives GATEWAY1.
            boolValueOK = true;
            int tG = 0;

            // With an empty listGateway this yields false. The eight gateway tags are then still
            // created or updated, but with fixed placeholders, so the tag count and positions stay
            // the same as with one gateway.
            if (tG < OPCInterface.listGateway.Count)
            {
                boolValueOK = true;
            }
            else
            {
                boolValueOK = false;
            }

            if (_isCreation)
            {
                // Example: with tG 0 and a dot delimiter the prefix becomes GATEWAY1., giving
                // names such as GATEWAY1.Configured.
                szGlobalTagName = "GATEWAY" + (tG + 1).ToString();
                szGlobalTagName = szGlobalTagName + OPC_Delimiter;
            }

            // First gateway tag. It reports whether the gateway came from the XML configuration,
            // as an Int16.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);
                //configured from XML
                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                // indexGateway is set to 0 even when no gateway exists. Consumers of listTags
                // therefore cannot tell placeholder gateway tags apart by this field alone.
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                // Creation assigns through listGateway[tG] only when that gateway exists.
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_boolIsConfiguredFromXML = tT;

                szTagName = szGlobalTagName + "Configured";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "Configured";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                // Every gateway tag uses either Int16 or String as its ValueType. The ValueType
                // recorded here must match the type of the value handed to CreateTag and
                // UpdateTag.
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                Int16 temp;
                if (boolValueOK)
                {
                    // The configuration flag is narrowed to Int16 so it matches the Int16
                    // ValueType declared above.
                    temp = (Int16)OPCInterface.listGateway[tG].IsConfiguredFromXML;
                }
                else
                {
                    // With no gateway the flag reads 1, not 0.
                    temp = 1;
                }
                // Created with GOOD quality and without the command flag, since the tag is
                // NoCommandTag.
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                tT++;
            }
            else
            {
                // The refresh repeats the same value choice as creation, so a missing gateway
                // keeps showing 1.
                Int16 temp;
                if (boolValueOK)
                {
                    temp = (Int16)OPCInterface.listGateway[tG].IsConfiguredFromXML;
                }
                else
                {
                    temp = 1;
                }

                // Sent with GOOD quality whatever the gateway's connection state.
                WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);

                tT++;
            }

            // Second gateway tag: the gateway's numeric ID.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_intID = tT;

                szTagName = szGlobalTagName + "ID";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "ID";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                Int16 temp;
                if (boolValueOK)
                {
                    // intID is assigned to the Int16 directly, with no Convert call, unlike the
                    // enum-valued tags further on.
                    temp = OPCInterface.listGateway[tG].intID;
                }
                else
                {
                    // With no gateway the ID reads -1.
                    temp = -1;
                }
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                tT++;
            }
            else
            {
                Int16 temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].intID;
                }
                else
                {
                    temp = -1;
                }

                // For the ID and every later gateway-level tag, each branch here sends GOOD
                // quality. A disconnected gateway is therefore not reflected in these tags'
                // quality, only in the Connection tag's value.
                if (boolValueOK)
                {
                    if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                }
                else
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                }

                tT++;
            }

            // Gateway description, as a string. The placeholder is Unknown when no gateway exists.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_strDescription = tT;

                szTagName = szGlobalTagName + "Description";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "Description";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.String;

                string temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].strDescription;
                }
                else
                {
                    temp = "Unknown";
                }
                // Unlike most gateway tags, Description starts with BAD quality. The first refresh
                // replaces it with GOOD.
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, false);

                tT++;
            }
            else
            {
                // The refresh re-reads strDescription on every call, so an edited description
                // reaches clients on the next refresh.
                string temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].strDescription;
                }
                else
                {
                    temp = "Unknown";
                }

                if (boolValueOK)
                {
                    if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                }
                else
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                }

                tT++;
            }

            // Gateway IP address, as a string. The placeholder is Unknown when no gateway exists.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_strIP = tT;

                szTagName = szGlobalTagName + "IP";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "IP";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.String;

                string temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].strIP;
                }
                else
                {
                    temp = "Unknown";
                }
                // Like Description, IP is created with BAD quality and becomes GOOD on the first
                // refresh.
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, false);

                tT++;
            }
            else
            {
                string temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].strIP;
                }
                else
                {
                    temp = "Unknown";
                }
                if (boolValueOK)
                {
                    if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                }
                else
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                }

                tT++;
            }

            // Gateway user name, as a string. The placeholder is Unknown when no gateway exists.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_strUserName = tT;

                szTagName = szGlobalTagName + "User";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "User";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.String;

                string temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].strUserName;
                }
                else
                {
                    temp = "Unknown";
                }

                // Created with GOOD quality straight away, unlike Description and IP.
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                tT++;
            }
            else
            {
                string temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].strUserName;
                }
                else
                {
                    temp = "Unknown";
                }
                if (boolValueOK)
                {
                    if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                }
                else
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                }

                tT++;
            }

            // Gateway connection state as an Int16. typeOfTag 1 sets this apart from the plain
            // tags and from the entity Connection tag, which uses 2.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_intConnectionState = tT;

                szTagName = szGlobalTagName + "Connection";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "Connection";
                OPCInterface.listTags[tT].typeOfTag = 1; //read only
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                Int16 temp;
                if (boolValueOK)
                {
                    // Convert.ToInt16 on an enum converts its underlying number. It throws
                    // OverflowException for a value outside the Int16 range, so enum values must
                    // stay within it.
                    temp = Convert.ToInt16(OPCInterface.listGateway[tG].intConnectionState);
                }
                else
                {
                    // With no gateway the tag shows the numeric value of
                    // enumGatewayValueConnection.Disconnected.
                    temp = Convert.ToInt16(enumGatewayValueConnection.Disconnected);
                }
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                tT++;
            }
            else
            {
                Int16 temp;
                if (boolValueOK)
                {
                    temp = Convert.ToInt16(OPCInterface.listGateway[tG].intConnectionState);
                }
                else
                {
                    temp = Convert.ToInt16(enumGatewayValueConnection.Disconnected);
                }

                if (boolValueOK)
                {
                    // The value here is the connection state itself. The quality stays GOOD in
                    // either branch, so clients read the state from the value.
                    if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                }
                else
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                }

                tT++;
            }

            // Time of the gateway's last update, as text. The placeholder is Unknown when no
            // gateway exists.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_dateLastUpdate = tT;

                szTagName = szGlobalTagName + "LastUpdate";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "LastUpdate";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.String;

                string temp;
                if (boolValueOK)
                {
                    // dateLastUpdate is turned into text with its default ToString. A refresh
                    // re-reads it, so the tag follows each new update time.
                    temp = OPCInterface.listGateway[tG].dateLastUpdate.ToString();
                }
                else
                {
                    temp = "Unknown";
                }
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                tT++;
            }
            else
            {
                string temp;
                if (boolValueOK)
                {
                    temp = OPCInterface.listGateway[tG].dateLastUpdate.ToString();
                }
                else
                {
                    temp = "Unknown";
                }

                if (boolValueOK)
                {
                    if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                }
                else
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                }

                tT++;
            }

            // Last gateway tag, a command tag. Its last CreateTag argument is therefore true, and
            // its position is stored in indexTAG_alignmentState.
            if (_isCreation)
            {
                OPCInterface.listTags.Add(new TagsProperty());
                //array int
                TagHandle.Add(0);

                OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandAlignmentState;
                OPCInterface.listTags[tT].indexGateway = tG;
                OPCInterface.listTags[tT].indexEntity = -1;
                if (boolValueOK) OPCInterface.listGateway[tG].indexTAG_alignmentState = tT;

                szTagName = szGlobalTagName + "AlignmentState";
                OPCInterface.listTags[tT].fullTagName = szTagName;
                OPCInterface.listTags[tT].description = "AlignmentState";
                OPCInterface.listTags[tT].typeOfTag = 0; //plain
                OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                Int16 temp;
                if (boolValueOK)
                {
                    temp = Convert.ToInt16(OPCInterface.listGateway[tG].eAlignmentState);
                }
                else
                {
                    // With no gateway the alignment state reads -1.
                    temp = Convert.ToInt16(-1);
                }
                TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);

                tT++;
            }
            else
            {
                Int16 temp;
                if (boolValueOK)
                {
                    temp = Convert.ToInt16(OPCInterface.listGateway[tG].eAlignmentState);
                }
                else
                {
                    temp = Convert.ToInt16(-1);
                }
                if (boolValueOK)
                {
                    if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }
                }
                else
                {
                    WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                }

                tT++;
            }

            //ENTITY
            for (int tE = 0; tG < OPCInterface.listGateway.Count && tE < OPCInterface.listGateway[tG].listEntity.Count; tE++)
            {
                szTagName = "";
                // boolValueOK is recomputed for each entity from both list bounds, replacing
                // whatever the gateway section left in it.
                boolValueOK = true;
                if (tG < OPCInterface.listGateway.Count)
                {
                    if (tE < OPCInterface.listGateway[tG].listEntity.Count)
                    {
                        boolValueOK = true;
                    }
                    else
                    {
                        boolValueOK = false;
                    }
                }
                else
                {
                    boolValueOK = false;
                }

                if (_isCreation)
                {
                    // The entity's intID, not its position, goes into the prefix for typed
                    // entities. Two entities of the same type with the same intID would therefore
                    // receive identical tag names.
                    string szEntityType = OPCInterface.listGateway[tG].listEntity[tE].intID.ToString();
                    // The entity type picks the middle segment of the prefix. With a dot
                    // delimiter, a camera with intID 5 gets GATEWAY1.CAMERA5. and its first tag
                    // becomes GATEWAY1.CAMERA5.Name.
                    if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.Camera)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "CAMERA" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;

                    }
                    else if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.Input)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "INPUT" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;

                    }
                    else if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.Microphone)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "MICROPHONE" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;
                    }
                    else if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.Output)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "OUTPUT" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;
                    }
                    else if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.Screen)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "SCREEN" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;
                    }
                    else if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.Server)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "SERVER" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;
                    }
                    else if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.Speaker)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "SPEAKER" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;
                    }
                    else if (OPCInterface.listGateway[tG].listEntity[tE].intType == enumEntityValueType.TriggerEvent)
                    {
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "TRIGGER_EVENT" + szEntityType;
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;
                    }
                    else
                    {
                        // An entity of any type not matched above is named by its 1-based position
                        // instead of its intID. For example, the third entity in the list gives
                        // GATEWAY1.ENTITY3.
                        szGlobalTagName = "GATEWAY" + (tG + 1).ToString() + OPC_Delimiter + "ENTITY" + (tE + 1).ToString();
                        szGlobalTagName = szGlobalTagName + OPC_Delimiter;
                    }
                }
				
                // Every entity gets the same 13 tags whatever its type, so the tag count depends
                // only on the entity count.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    // Unlike the gateway section, the back-reference is written without a
                    // boolValueOK test, because the loop condition already guarantees
                    // listEntity[tE] exists.
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_strName = tT;

                    szTagName = szGlobalTagName + "Name";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "Name";
                    OPCInterface.listTags[tT].typeOfTag = 0; //plain
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.String;

                    string temp;
                    if (boolValueOK)
                    {
                        temp = OPCInterface.listGateway[tG].listEntity[tE].strName;
                    }
                    else
                    {
                        temp = "Unknown";
                    }
                    // Name and RecordingServer are created with GOOD quality. From SignalState on,
                    // entity tags start with BAD quality.
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                    tT++;
                }
                else
                {
                    // Name is not gated by licensing: a refresh always sends strName with GOOD
                    // quality, whatever the license or connection state.
                    string temp;
                    if (boolValueOK)
                    {
                        temp = OPCInterface.listGateway[tG].listEntity[tE].strName;
                    }
                    else
                    {
                        temp = "Unknown";
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }

                    tT++;
                }

                // Name of the recording server the entity belongs to, as a string. Like Name, it
                // is refreshed without any license test.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_strRecordingServer = tT;

                    szTagName = szGlobalTagName + "RecordingServer";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "RecordingServer";
                    OPCInterface.listTags[tT].typeOfTag = 0; //plain
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.String;

                    string temp;
                    if (boolValueOK)
                    {
                        temp = OPCInterface.listGateway[tG].listEntity[tE].strRecordingServer;
                    }
                    else
                    {
                        temp = "Unknown";
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                    tT++;
                }
                else
                {
                    string temp;
                    if (boolValueOK)
                    {
                        temp = OPCInterface.listGateway[tG].listEntity[tE].strRecordingServer;
                    }
                    else
                    {
                        temp = "Unknown";
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }

                    tT++;
                }

                // The entity type as an Int16, taken from the same intType that chose the prefix
                // above.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intType = tT;

                    szTagName = szGlobalTagName + "Type";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "Type";
                    OPCInterface.listTags[tT].typeOfTag = 0; //plain
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intType);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueType.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);

                    tT++;
                }
                else
                {
                    Int16 temp;

                    if (boolValueOK)
                    {
                        // From Type onward, a refresh publishes the real value only while the demo
                        // is running, or when both the license state is Licensed and the entity's
                        // isLicensed is true. For example, an entity with isLicensed false under a
                        // Licensed state shows Unknown. The same rule repeats for each entity tag
                        // below.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intType);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intType);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueType.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueType.Unknown);
                    }

                    // Type keeps GOOD quality in every branch, so a client sees Unknown, not BAD
                    // quality, for an unlicensed entity.
                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    }

                    tT++;
                }

                // SignalState is the first entity command tag (CommandOutput). It is created with
                // typeOfTag 3, BAD quality and the last CreateTag argument true.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);
                    //OUTPUT
                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandOutput;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intSignalState = tT;

                    szTagName = szGlobalTagName + "SignalState";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "SignalState";
                    OPCInterface.listTags[tT].typeOfTag = 3; //read-write
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intSignalState);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueSignalState.Unknown);
                    }
                    // Starts with BAD quality, so clients get no trusted value until a refresh
                    // runs while the gateway is Connected.
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, true);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // Same license gate as Type: the signal state is shown only under demo, or
                        // when licensed with isLicensed set; otherwise the Unknown value is sent.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intSignalState);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intSignalState);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueSignalState.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueSignalState.Unknown);
                    }

                    // From SignalState onward, quality follows the gateway: GOOD only when its
                    // connection state is Connected, BAD otherwise. A licensed entity's value is
                    // still sent while disconnected, but marked BAD.
                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // EventState is a trigger-event command tag (CommandTriggerEvent), created with
                // typeOfTag 7 and the last CreateTag argument true.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);
                    //event trigger
                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandTriggerEvent;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intTriggerEventState = tT;

                    szTagName = szGlobalTagName + "EventState";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "EventState";
                    OPCInterface.listTags[tT].typeOfTag = 7; //trigger-event
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intTriggerEventState);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueTriggerEventState.Unknown);
                    }
                    // Created with BAD quality until a refresh made while the gateway is Connected
                    // marks it GOOD.
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, true);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above: an unlicensed entity shows
                        // enumEntityValueTriggerEventState.Unknown.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intTriggerEventState);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intTriggerEventState);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueTriggerEventState.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueTriggerEventState.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // Enable is read-only (NoCommandTag) with typeOfTag 9. Its last CreateTag argument
                // is false.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intEnable = tT;

                    szTagName = szGlobalTagName + "Enable";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "Enable";
                    OPCInterface.listTags[tT].typeOfTag = 9; //read-only
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intEnable);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueEnable.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, false);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above: an unlicensed entity shows
                        // enumEntityValueEnable.Unknown.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intEnable);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intEnable);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueEnable.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueEnable.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // The entity's own connection state. Its typeOfTag is 2, so it differs from the
                // gateway Connection tag (typeOfTag 1) even though both names end in Connection.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intConnected = tT;

                    szTagName = szGlobalTagName + "Connection";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "Connection";
                    OPCInterface.listTags[tT].typeOfTag = 2; //read-only
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intConnected);
                    }
                    else
                    {
                        // Before the first refresh this shows the numeric value of
                        // enumEntityValueConnection.Unknown, with BAD quality.
                        temp = Convert.ToInt16(enumEntityValueConnection.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, false);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above. The quality chosen below still depends on the
                        // gateway's connection, not on this entity's intConnected.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intConnected);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intConnected);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueConnection.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueConnection.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // RecordingState is a command tag (CommandRecording) with typeOfTag 4, so the last
                // CreateTag argument is true.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);
                    //DOUBLE BUTTON RECORDING
                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandRecording;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intRecordingStarted = tT;

                    szTagName = szGlobalTagName + "RecordingState";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "RecordingState";
                    OPCInterface.listTags[tT].typeOfTag = 4; //single-double button
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intRecordingStarted);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueRecording.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, true);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above: an unlicensed entity shows
                        // enumEntityValueRecording.Unknown.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intRecordingStarted);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intRecordingStarted);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueRecording.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueRecording.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // MotionState is read-only (NoCommandTag) with typeOfTag 5. It carries
                // intMotionStarted.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intMotionStarted = tT;

                    szTagName = szGlobalTagName + "MotionState";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "MotionState";
                    OPCInterface.listTags[tT].typeOfTag = 5; //read-only
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intMotionStarted);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueMotion.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, false);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above: an unlicensed entity shows
                        // enumEntityValueMotion.Unknown.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intMotionStarted);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intMotionStarted);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueMotion.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueMotion.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // PTZManualSessionState has its own typeOfTag 6 but is NoCommandTag, so its last
                // CreateTag argument is false.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intPTZManualSessionStarted = tT;

                    szTagName = szGlobalTagName + "PTZManualSessionState";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "PTZManualSessionState";
                    OPCInterface.listTags[tT].typeOfTag = 6; //ptz session
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intPTZManualSessionStarted);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValuePTZ.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, false);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above: an unlicensed entity shows
                        // enumEntityValuePTZ.Unknown.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intPTZManualSessionStarted);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intPTZManualSessionStarted);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValuePTZ.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValuePTZ.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // EventActivation is a command tag (CommandCameraEventActivation) with typeOfTag
                // 8. It is created for every entity type, not only cameras.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);
                    //CAMERA ONLY EVENT
                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandCameraEventActivation;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intCameraEventActivation = tT;

                    szTagName = szGlobalTagName + "EventActivation";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "EventActivation";
                    OPCInterface.listTags[tT].typeOfTag = 8; //camera event
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intCameraEventActivation);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueCameraEventActivation.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, true);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above: an unlicensed entity shows
                        // enumEntityValueCameraEventActivation.Unknown.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intCameraEventActivation);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intCameraEventActivation);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueCameraEventActivation.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueCameraEventActivation.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // State is a plain (typeOfTag 0), read-only tag carrying intState.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intState = tT;

                    szTagName = szGlobalTagName + "State";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "State";
                    OPCInterface.listTags[tT].typeOfTag = 0; //plain
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intState);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueState.Unknown);
                    }
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, false);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        // License gate as above: an unlicensed entity shows
                        // enumEntityValueState.Unknown.
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intState);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intState);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueState.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueState.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    tT++;
                }

                // Command is the last tag of each entity, a command tag (CommandEntity) with plain
                // typeOfTag 0. Its last CreateTag argument is true.
                if (_isCreation)
                {
                    OPCInterface.listTags.Add(new TagsProperty());
                    //array int
                    TagHandle.Add(0);

                    OPCInterface.listTags[tT].enumIsWrite = TypeTAG.CommandEntity;
                    OPCInterface.listTags[tT].indexGateway = tG;
                    OPCInterface.listTags[tT].indexEntity = tE;
                    OPCInterface.listGateway[tG].listEntity[tE].indexTAG_intCommand = tT;

                    szTagName = szGlobalTagName + "Command";
                    OPCInterface.listTags[tT].fullTagName = szTagName;
                    OPCInterface.listTags[tT].description = "Command";
                    OPCInterface.listTags[tT].typeOfTag = 0; //plain
                    OPCInterface.listTags[tT].ValueType = enumTypeVariable.Int16;

                    Int16 temp;
                    if (boolValueOK)
                    {
                        temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intCommand);
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueCommand.Unknown);
                    }
                    // Created with BAD quality. Its back-reference, indexTAG_intCommand, lets
                    // command handling find this slot.
                    TagHandle[tT] = WtOPCsvr_Library.WtOPCsvr_DLL.CreateTag(szTagName, temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD, true);

                    tT++;
                }
                else
                {
                    Int16 temp;
                    if (boolValueOK)
                    {
                        if (OPC_LicenseState == LicenseState.DEMOversionRunning)
                        {
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intCommand);
                        }
                        else if ((OPCInterface.listGateway[tG].listEntity[tE].isLicensed) && (OPC_LicenseState == LicenseState.Licensed))
                        {
                            // License gate as above: an unlicensed entity shows
                            // enumEntityValueCommand.Unknown.
                            temp = Convert.ToInt16(OPCInterface.listGateway[tG].listEntity[tE].intCommand);
                        }
                        else
                        {
                            temp = Convert.ToInt16(enumEntityValueCommand.Unknown);
                        }
                    }
                    else
                    {
                        temp = Convert.ToInt16(enumEntityValueCommand.Unknown);
                    }

                    if (boolValueOK)
                    {
                        if (OPCInterface.listGateway[tG].intConnectionState == enumGatewayValueConnection.Connected)
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        }
                        else
                        {
                            WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                    }
                    else
                    {
                        WtOPCsvr_Library.WtOPCsvr_DLL.UpdateTag(TagHandle[tT], temp, WtOPCsvr_Library.WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }

                    // After this increment tT points past the entity's 13 tags, at the first tag
                    // of the next entity or at the end of the list.
                    tT++;
                }

            }
            #endregion

            // By this point tT equals the number of tags handled. In creation mode that is also
            // how many entries this call appended to listTags and TagHandle.
            if (_isCreation)
            {
                // OPC_numberTag keeps the count from the last creation pass. Refreshes report
                // their own count against it below.
                OPC_numberTag = tT;
                OPC_StartTime = System.DateTime.Now;
                // The start time is written into statistics row 1 without zero padding, so a time
                // of 9 hours 5 minutes 7 seconds appears as (9:5:7).
                GUI_dataGridViewStatistics.Rows[1].Cells[1].Value = (OPC_StartTime.Year.ToString() + "/" + OPC_StartTime.Month.ToString() + "/" + OPC_StartTime.Day.ToString() + " (" + OPC_StartTime.Hour.ToString() + ":" + OPC_StartTime.Minute.ToString() + ":" + OPC_StartTime.Second.ToString() + ")");

                // Unlike the earlier creation log, this message reports tT, the number of tags
                // this pass created.
                OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC TAG(s) created successfully:(" + OPC_numberTag.ToString() + " tags)");
                // Statistics row 0 shows the total tag count.
                GUI_dataGridViewStatistics.Rows[0].Cells[1].Value = OPC_numberTag;
                // OPC_TreeView_Maker is called only after every tag is in listTags and
                // OPC_numberTag is set.
                OPC_TreeView_Maker();
            }
            else
            {
                // A refresh stores the number of tags it touched in OPC_numberTagUsed. With
                // unchanged gateway and entity counts this equals OPC_numberTag.
                OPC_numberTagUsed = tT;
                // The status label is written only when OPC_isIconTrayState is false. Otherwise
                // the count is still stored but not shown.
                if (!OPC_isIconTrayState)
                {
                    // Example: 37 tags created and 37 refreshed show Active tags: 37 of 37.
                    GUI_toolStripStatusLabelTagUsed.Text = "Active tags: " + OPC_numberTagUsed.ToString() + " of " + OPC_numberTag.ToString();
                }
            }

        }

    }
}
