/*
 * Lists the entities held by a shared XML_Interface in a read-only grid, one row per object,
 * grouped by kind in a fixed order: camera, input, microphone, output, speaker, screen, trigger
 * event. One bool flag per kind decides which groups are listed. Each checkbox handler copies its
 * box state into the matching flag and then rebuilds the whole grid through ListEntityUpdate, as
 * the form's Load event also does. All flags and checkboxes start true, so the first load lists
 * every kind.
 */
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class FormListEntity : Form
    {
        /// <summary>
        /// Only read here: ListEntityUpdate walks its seven per-kind lists on every rebuild, so the
        /// grid always reflects their contents at the moment of the last update.
        /// </summary>
        private XML_Interface XMLInterface;

        /// <summary>
        /// True means ListEntityUpdate adds that kind's rows; the initial true values must match
        /// the Checked = true set on each checkbox in InitializeComponent, or the first view would
        /// disagree with the boxes.
        /// </summary>
        private bool isViewed_Camera= true;
        private bool isViewed_Input= true;
        private bool isViewed_Microphone= true;
        private bool isViewed_Output= true;
        private bool isViewed_Speaker= true;
        private bool isViewed_Screen= true;
        private bool isViewed_Event= true;

        /// <summary>
        /// The field keeps a copy of the reference, so reassigning the caller's variable later is
        /// not seen by this form. It is stored before InitializeComponent; the CheckedChanged
        /// handlers are attached after Checked is set, so none fires during construction.
        /// </summary>
        public FormListEntity(ref XML_Interface _XMLInterface)
        {
            XMLInterface = _XMLInterface;
            InitializeComponent();
        }

        private void FormListEntity_Load(object sender, System.EventArgs e)
        {
            ListEntityUpdate();
        }

        /// <summary>
        /// Rebuilds from scratch rather than adding or removing one group, which keeps the group
        /// order fixed whatever order the boxes are toggled in. An empty list adds no rows, and
        /// with every flag false the grid stays empty. The Rows.Add arguments must follow the
        /// column order ID, Recording Server, Type, OPC TAG Name, Name.
        /// </summary>
        private void ListEntityUpdate()
        {
            dataGridViewListEntity.Rows.Clear(); // Clear the view list

            if (isViewed_Camera == true)
            {
                for (int i = 0; i < XMLInterface.listObjectsCamera.Count; i++)
                {
                    // The shown ID is the zero-based indexSDKList plus one, so index 0 appears as
                    // "1".
                    string id = (XMLInterface.listObjectsCamera[i].indexSDKList + 1).ToString();
                    string recServerName = XMLInterface.listObjectsCamera[i].RecordingServer.ToString();
                    string objTypeName = XMLInterface.listObjectsCamera[i].ObjectType.ToString();
                    // Description goes into the last column, whose header reads "Name" and which
                    // fills the remaining width.
                    string description = XMLInterface.listObjectsCamera[i].Description.ToString();
                    // The tag name is a kind prefix joined to the object's ID with no separator,
                    // e.g. ID 5 gives "CAMERA5".
                    string opcName = "CAMERA" + XMLInterface.listObjectsCamera[i].ID.ToString();
                    dataGridViewListEntity.Rows.Add(id, recServerName, objTypeName, opcName, description);
                }
            }

            if (isViewed_Input == true)
            {
                for (int i = 0; i < XMLInterface.listObjectsInput.Count; i++)
                {
                    string id = (XMLInterface.listObjectsInput[i].indexSDKList + 1).ToString();
                    string recServerName = XMLInterface.listObjectsInput[i].RecordingServer.ToString();
                    string objTypeName = XMLInterface.listObjectsInput[i].ObjectType.ToString();
                    string description = XMLInterface.listObjectsInput[i].Description.ToString();
                    // Same pattern with the "INPUT" prefix, e.g. ID 3 gives "INPUT3".
                    string opcName = "INPUT" + XMLInterface.listObjectsInput[i].ID.ToString();
                    dataGridViewListEntity.Rows.Add(id, recServerName, objTypeName, opcName, description);
                }
            }

            if (isViewed_Microphone == true)
            {
                for (int i = 0; i < XMLInterface.listObjectsMicrophone.Count; i++)
                {
                    string id = (XMLInterface.listObjectsMicrophone[i].indexSDKList + 1).ToString();
                    string recServerName = XMLInterface.listObjectsMicrophone[i].RecordingServer.ToString();
                    string objTypeName = XMLInterface.listObjectsMicrophone[i].ObjectType.ToString();
                    string description = XMLInterface.listObjectsMicrophone[i].Description.ToString();
                    string opcName = "MICROPHONE" + XMLInterface.listObjectsMicrophone[i].ID.ToString();
                    dataGridViewListEntity.Rows.Add(id, recServerName, objTypeName, opcName, description);
                }
            }

            if (isViewed_Output == true)
            {
                for (int i = 0; i < XMLInterface.listObjectsOutput.Count; i++)
                {
                    string id = (XMLInterface.listObjectsOutput[i].indexSDKList + 1).ToString();
                    string recServerName = XMLInterface.listObjectsOutput[i].RecordingServer.ToString();
                    string objTypeName = XMLInterface.listObjectsOutput[i].ObjectType.ToString();
                    string description = XMLInterface.listObjectsOutput[i].Description.ToString();
                    string opcName = "OUTPUT" + XMLInterface.listObjectsOutput[i].ID.ToString();
                    dataGridViewListEntity.Rows.Add(id, recServerName, objTypeName, opcName, description);
                }
            }

            if (isViewed_Speaker == true)
            {
                for (int i = 0; i < XMLInterface.listObjectsSpeaker.Count; i++)
                {
                    string id = (XMLInterface.listObjectsSpeaker[i].indexSDKList + 1).ToString();
                    string recServerName = XMLInterface.listObjectsSpeaker[i].RecordingServer.ToString();
                    string objTypeName = XMLInterface.listObjectsSpeaker[i].ObjectType.ToString();
                    string description = XMLInterface.listObjectsSpeaker[i].Description.ToString();
                    string opcName = "SPEAKER" + XMLInterface.listObjectsSpeaker[i].ID.ToString();
                    dataGridViewListEntity.Rows.Add(id, recServerName, objTypeName, opcName, description);
                }
            }

            if (isViewed_Screen == true)
            {
                for (int i = 0; i < XMLInterface.listObjectsScreen.Count; i++)
                {
                    string id = (XMLInterface.listObjectsScreen[i].indexSDKList + 1).ToString();
                    string recServerName = XMLInterface.listObjectsScreen[i].RecordingServer.ToString();
                    string objTypeName = XMLInterface.listObjectsScreen[i].ObjectType.ToString();
                    string description = XMLInterface.listObjectsScreen[i].Description.ToString();
                    string opcName = "SCREEN" + XMLInterface.listObjectsScreen[i].ID.ToString();
                    dataGridViewListEntity.Rows.Add(id, recServerName, objTypeName, opcName, description);
                }
            }

            if (isViewed_Event == true)
            {
                for (int i = 0; i < XMLInterface.listObjectsTriggerEvent.Count; i++)
                {
                    string id = (XMLInterface.listObjectsTriggerEvent[i].indexSDKList + 1).ToString();
                    string recServerName = XMLInterface.listObjectsTriggerEvent[i].RecordingServer.ToString();
                    string objTypeName = XMLInterface.listObjectsTriggerEvent[i].ObjectType.ToString();
                    string description = XMLInterface.listObjectsTriggerEvent[i].Description.ToString();
                    // Unlike the other prefixes this one contains an underscore, so ID 2 gives
                    // "TRIGGER_EVENT2".
                    string opcName = "TRIGGER_EVENT" + XMLInterface.listObjectsTriggerEvent[i].ID.ToString();
                    dataGridViewListEntity.Rows.Add(id, recServerName, objTypeName, opcName, description);
                }
            }
        }
        
        /// <summary>
        /// Every handler below follows the same two steps; the flag must be set before
        /// ListEntityUpdate runs, since the rebuild reads the flags and not the checkboxes.
        /// </summary>
        private void checkBox_Camera_CheckedChanged(object sender, System.EventArgs e)
        {
            isViewed_Camera = checkBox_Camera.Checked;
            ListEntityUpdate();
        }

        private void checkBox_Input_CheckedChanged(object sender, System.EventArgs e)
        {
            isViewed_Input = checkBox_Input.Checked;
            ListEntityUpdate();
        }

        private void checkBox_Microphone_CheckedChanged(object sender, System.EventArgs e)
        {
            isViewed_Microphone = checkBox_Microphone.Checked;
            ListEntityUpdate();
        }

        private void checkBox_Output_CheckedChanged(object sender, System.EventArgs e)
        {
            isViewed_Output = checkBox_Output.Checked;
            ListEntityUpdate();
        }

        private void checkBox_Speaker_CheckedChanged(object sender, System.EventArgs e)
        {
            isViewed_Speaker = checkBox_Speaker.Checked;
            ListEntityUpdate();
        }

        private void checkBox_Screen_CheckedChanged(object sender, System.EventArgs e)
        {
            isViewed_Screen = checkBox_Screen.Checked;
            ListEntityUpdate();
        }

        private void checkBox_Event_CheckedChanged(object sender, System.EventArgs e)
        {
            isViewed_Event = checkBox_Event.Checked;
            ListEntityUpdate();
        }

    }
}
