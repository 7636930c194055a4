/*
 * Walks the VideoOS Platform item tree to collect trigger events, screens and servers, and
 * translates event-type GUID strings into readable names. The three finders share one pattern:
 * they scan a list, keep matching leaf items keyed by ObjectId, and recurse into any folder item
 * through GetChildren. All three write into a dictionary the caller supplies, so one dictionary
 * can gather results across several calls or root lists. A key already in that dictionary is never
 * overwritten, so the first item found for an ObjectId wins. The name lookup is a separate pure
 * function with no shared state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoOS.Platform;
using System.Security;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VideoOS.Platform.SDK.Platform;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Collects every non-folder TriggerEvent item at any depth, with no parent filter, so
        /// trigger events from all parents end up in the same result.
        /// </summary>
        private static void MILESTONE_FindAllTriggerEvent(List<Item> items, Dictionary<Guid, Item> result)
        {
            foreach (Item item in items)
            {
                // An item with FolderType.No is a leaf, so a leaf of any other kind is skipped and
                // never expanded.
                if (item.FQID.Kind == VideoOS.Platform.Kind.TriggerEvent && item.FQID.FolderType == FolderType.No)
                {
                    // A check-then-set keeps the earliest item when the same ObjectId appears
                    // twice in the tree, for example under two folders.
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    {
                        result[item.FQID.ObjectId] = item;
                    }
                }else if(item.FQID.FolderType != FolderType.No)
                {
                    // Recursion depth follows folder nesting, and an empty child list simply
                    // returns.
                    MILESTONE_FindAllTriggerEvent(item.GetChildren(), result);
                }
            }
        }

        /// <summary>
        /// Same walk as the trigger-event finder, but only Screen items whose ParentId equals
        /// recorderGuid are kept.
        /// </summary>
        private static void MILESTONE_FindAllScreen(List<Item> items, Guid recorderGuid, Dictionary<Guid, Item> result)
        {
            foreach (Item item in items)
            {
                // A screen leaf under a different parent fails this test and is not descended into
                // either, because the folder branch below only handles folder items.
                if (item.FQID.Kind == VideoOS.Platform.Kind.Screen && item.FQID.ParentId == recorderGuid && item.FQID.FolderType == FolderType.No)
                {
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    {
                        result[item.FQID.ObjectId] = item;
                    }
                }
                else if (item.FQID.FolderType != FolderType.No)
                {
                    // recorderGuid is passed down unchanged, so nested folders are filtered
                    // against the same parent id.
                    MILESTONE_FindAllScreen(item.GetChildren(), recorderGuid, result);
                }
            }
        }

        /// <summary>
        /// Same walk again for Server items whose ParentId equals recorderGuid, sharing the
        /// first-wins rule on ObjectId.
        /// </summary>
        private static void MILESTONE_FindAllServer(List<Item> items, Guid recorderGuid, Dictionary<Guid, Item> result)
        {
            foreach (Item item in items)
            {
                // Kind, parent and leaf status must all match, and non-matching leaves are dropped
                // silently.
                if (item.FQID.Kind == VideoOS.Platform.Kind.Server && item.FQID.ParentId == recorderGuid && item.FQID.FolderType == FolderType.No)
                {
                    if (!result.ContainsKey(item.FQID.ObjectId))
                    {
                        result[item.FQID.ObjectId] = item;
                    }
                }
                else if (item.FQID.FolderType != FolderType.No)
                {
                    MILESTONE_FindAllServer(item.GetChildren(), recorderGuid, result);
                }
            }
        }
        /// <summary>
        /// Returns a display name for a known event-type GUID string and otherwise returns the
        /// input unchanged, so callers always get a non-null string to show. A null argument throws
        /// at ToUpper.
        /// </summary>
        private string MILESTONE_getEventType(string GUID)
        {
            // Uppercasing lets both lowercase and mixed-case GUID text match the uppercase case
            // labels. Braces or missing hyphens still fall through to the default.
            switch (GUID.ToUpper())
            {
                case "2EEB582A-1506-4D73-96C9-AD356ACF85FB": return "PTZ Manual Session Started";
                case "EED47283-694F-4683-9E4D-18E7D93CF796": return "PTZ Manual Session Stopped";
                case "EEDA47FF-4F3D-459E-8143-69896C7C74AD": return "Live Client Feed Requested";
                case "66BDD008-B856-44B6-B385-B1F6C3F76F1B": return "Live Client Feed Terminated";
                case "6EB95DD6-7CCC-4BCE-99F8-AF0D0B582D77": return "Motion Started";
                case "6F55A7A7-D21C-4629-AC18-AF1975E395A2": return "Motion Stopped";
                case "7CFC6709-2C16-405F-9182-0BDB6F9F7E43": return "Bookmark Reference Requested";
                case "6A00FD9A-A7F1-446C-ABC2-29639CECD595": return "Relative Timer Event";
                case "F07AC0E3-9662-4781-9176-EC9E488AA494": return "Periodic Timer Event";
                case "4577F552-765A-438C-BC7D-E5FF1F754BC3": return "Recording Started";
                case "79A94F89-92DE-4FCA-8A43-5561D407423D": return "Recording Stopped";
                case "B6C4B695-7404-414D-A229-33BF83FFE255": return "Database Repair";
                case "A4935AA3-C4B6-42A3-B4C5-6D4C20B043CF": return "Database Disk Full";
                case "29986AA1-924B-4C8D-AAC7-A876883DC82C": return "Database Disk Unavailable";
                case "FAB03C4D-0589-48C8-9328-E28B76C95AF0": return "Database Disk Available";
                case "72C29AAE-DDB2-46DF-B6FD-7F728A85F292": return "Archive Disk Unavailable";
                case "B7F0003B-1392-450E-B6CC-9BBE6E7DF065": return "Archive Disk Available";
                case "A600C492-11C8-4D65-92DB-6D46209CE9EA": return "Hardware Settings Changed";
                case "829A93AB-1AC0-4AEB-BDA0-ED8F6D8F514B": return "Hardware Settings Changed Error";
                case "836CA458-A833-4742-8EE0-64B2380984BD": return "Input Activated";
                case "8666E3DC-57A7-4F38-9611-51D774EE7358": return "Input Deactivated";
                case "FDA121B3-2070-4F31-A086-9F74E16580C0": return "Input Changed";
                case "F84C8443-BFE3-4ECA-B69B-07DAEBC63A02": return "Input Sensor";
                case "7A78F5BB-D8C3-4997-89B7-CAE72713B7DB": return "Output Activated";
                case "35742498-BCC5-4F0A-9800-827C9388D1CD": return "Output Deactivated";
                case "672F9F80-55FE-496F-BEE4-6C870BAB5064": return "Output Changed";
                case "536AD730-05AE-42CD-B14C-07B07C293E79": return "Feed Overflow Started";
                case "247FEF11-15DB-4C99-99DB-DE5475EAE443": return "Feed Overflow Stopped";
                case "A334AF1C-4B4B-4957-9E5F-AB8CA07FEAB6": return "Communication Error";
                case "DD3E6464-7DC0-405A-A92F-6150587563E8": return "Communication Started";
                case "0EE90664-2924-42A0-A816-4129D0ECABDC": return "Communication Stopped";
                case "4C8BE5ED-80FA-43E7-BF5B-4E7570AD0025": return "Device Settings Changed";
                case "87BE2A0D-C33B-4B5F-AE1F-AFA6770A2497": return "Device Settings Changed Error";
                case "F951B1F0-2FED-48F7-88D3-49EB5999C923": return "Failover Started";
                case "C7B9227A-8E11-451B-BC9C-8EA659731012": return "Failover Stopped";
                case "E8BD6CEE-1119-4296-BA91-E3803E2C591E": return "Trigger Event has been activated successfully";
                // The fallback echoes the original argument, with its original casing, rather than
                // the uppercased form.
                default: return GUID;
            }
        }
    }
}
