using System;
using System.Windows.Forms;
using VideoOS.Platform;

namespace OPC_Milestone
{
    //Class used to extend Form : System.Windows.Forms.Form 
    //contains the implementation of the function of OPC Panel "Configuration" 
    //for efficiency and convenience
    public partial class Form1 : Form
    {

        //Method called when the button "Tags Configuration - Update Status" is clicked.
        //Forces the update of all Tags and refreshes the tree view.
        private void OPC_StatusUpdate()
        {
            if (isStateLicense())
            {
                // Called with true to force all tags to update, then the tree view is rebuilt from
                // the result.
                OPC_Update_XMLdate_to_OPCdate(true);
                OPC_TreeView_Update();
            }
        }

        //Method that is performed when you press on button "Tags Configuration - Load from File" event that OPC Panel
        private void OPC_LoadConfiguration()
        {
            if (isStateLicense())
            {
                // Both dialogs open in the application folder each time.
                GUI_openFileDialog1.InitialDirectory = Application.StartupPath;
                if (GUI_openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filename = GUI_openFileDialog1.FileName;
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Update XML Configuration File - File Path Selected :" + filename);
                    // Changing the path here makes the refresh below read tags from the newly
                    // chosen file.
                    XMLInterface.strPathXMLFile = filename;
                    OPC_Update_XMLdate_to_OPCdate(true);
                }
            }
        }

        //Method called when you press the button "Tags Configuration - Save to File" at the OPC Panel
        private void OPC_ExportConfiguration()
        {
            // Unlike load and status update, export runs without a license check.
            GUI_saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (GUI_saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filename = GUI_saveFileDialog1.FileName;
                try
                {
                    // strPathXMLFile is set before the try can fail, so after a failed save it
                    // still points at the chosen file.
                    XMLInterface.strPathXMLFile = filename;
                    // The export copies live values from OPCInterface into XMLInterface before
                    // saving, so the file reflects the running settings rather than what was last
                    // loaded.
                    XMLInterface.objTCPDetector.strEnable = OPCInterface.objTCPDetector.isEnable.ToString();
                    XMLInterface.objTCPDetector.strID = OPCInterface.objTCPDetector.intID.ToString();
                    XMLInterface.objTCPDetector.strPort = OPCInterface.objTCPDetector.intPort.ToString();

                    XMLInterface.objSettings.strReconnectionFrequency = OPCInterface.objSettings.intReconnectionFrequency.ToString();
                    XMLInterface.objSettings.strStatusUpdate_ms = OPCInterface.objSettings.intStatusUpdate_ms.ToString();

                    XMLInterface.objOPC_Property.strDelimiter = OPCInterface.objOPC_Property.strDelimiter;
                    XMLInterface.objOPC_Property.strOPC_description = OPCInterface.objOPC_Property.strOPC_description;
                    XMLInterface.objOPC_Property.strOPC_name = OPCInterface.objOPC_Property.strOPC_name;

                    XMLInterface.saveXML();
                    OPC_LOG(enumImageLOG.Save, "OPC Server", "Export XML Configuration File Completed. File Path Selected :" + filename);
                }
                catch (Exception)
                {
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "Export XML Configuration File - Failed. File Path Selected :" + filename);
                }
            }
            
        }        
    }
}
