/*
 * Runs a license activation dialog that works in two directions. Outward, it asks the native
 * BRADATOGenCodeInfo_DLL for a machine user code and shows it in the read-only text box. The user
 * can save that code to a text file or send it in a mailto message, together with contact details
 * and the requested OPC server and viewer options. Inward, it reads a chosen license file and
 * checks that the GUID embedded in it matches one of the two GUIDs given to the constructor. It
 * then writes two 48-character key parts under HKEY_LOCAL_MACHINE for that GUID and asks the DLL
 * for camera and gateway counts to report the result. Several failure paths end the whole process
 * through Environment.Exit rather than only closing the dialog.
 */
#region usings ...
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VideoOS.Platform;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Diagnostics;
using BRADATOGenCodeInfoLibrary;
using System.Resources;
using System.Text;

#endregion 

namespace ProductActivation
{
    public partial class Form_ProductActivation : Form
    {
        /// <summary>
        /// Registry value names inside the {GUID}\Key subkey. The first 48 characters of a license
        /// file are stored under m_KeyRegName_MaxCamera and the next 48 under
        /// m_KeyRegName_MaxGateway.
        /// </summary>
        string m_KeyRegName_MaxCamera = "Key1";
        string m_KeyRegName_MaxGateway = "Key2";


        /// <summary>
        /// Milliseconds the Generate button stays disabled after a click. The timer tick re-enables
        /// it once, so at least 2.5 seconds pass between generations started from that button.
        /// </summary>
        int m_timerIntervalGenerateNewUserCode = 2500;

            // FILE NAME OF THE BRADATO-KEY IS CREATED
        string m_fileLICENSE_NAME = "BRADATO-USER-CODE_" 
                                + System.DateTime.Now.Day.ToString() + "_"
                                + System.DateTime.Now.Month.ToString() + "_"
                                + System.DateTime.Now.Year.ToString() + "-"
                                + System.DateTime.Now.Hour.ToString() + "_"
                                + System.DateTime.Now.Minute.ToString() + "_"
                                + System.DateTime.Now.Second.ToString()+ "_"
                                + System.DateTime.Now.Millisecond.ToString();

        /// <summary>
        /// Shown in the title label, and written into both the saved file and the e-mail body
        /// followed by Application.ProductVersion.
        /// </summary>
        string m_productName="";
        /// <summary>
        /// Recipient placed right after the mailto: scheme by BRADATOEmail.
        /// </summary>
        string m_emailBRADATO = "orders@licensing.example";

        /// <summary>
        /// The two accepted product GUIDs, without braces, as set by the constructor. A license
        /// file is accepted only if its embedded GUID equals one of them. OPC_GUID2 selects the
        /// Enterprise report and OPC_GUID1 the Corporate one. OPC_GUID1 is also the GUID used by
        /// S4SdeleteUserCode and by the two count helpers.
        /// </summary>
        string OPC_GUID1 = "";
        string OPC_GUID2 = "";

        /// <summary>
        /// Subject line of the mailto message, inserted into the URI as it is.
        /// </summary>
        string m_emailSubject = "BRADATO User Code";

        /// <summary>
        /// Placeholders that replace an empty name, organization or e-mail field, in both the saved
        /// file and the e-mail, so no label in the request is left without a value.
        /// </summary>
        string email_username_default = "Please insert User Name";
        string email_organization_default = "Please insert Organization";
        string email_email_default = "Please insert E-mail";
        


        /// <summary>
        /// Shown after Save or Send found an empty user code box and generated a new code. Yes
        /// continues with the save or the send. No leaves the new code in the box and does nothing
        /// else.
        /// </summary>
        string StringQuestionNewUserCode = "No User Code has been generated. It was automatically generated a new User Code. Do you want to send the new User Code?";
        string StringAttention = "Attention";
        string StringQuestionSaveUserCodeFile = "Save User Code file.";
        /// <summary>
        /// Enterprise report texts. {0} is the edition name and {1} is the camera count. The
        /// variant is chosen by whether the gateway count is positive.
        /// </summary>
        string StringLicenseActivatedEMVactiveted = "The license has been successfully activated.\n {0} manages up to {1} camera(s).\n EMV is licensed.";
        string StringLicenseActivatedEMVDeactiveted = "The license has been successfully activated.\n {0} manages up to {1} camera(s).\n EMV is not licensed.";

        /// <summary>
        /// Corporate report texts. They add {2}, which is the event count or the word all.
        /// </summary>
        string StringLicenseCORActivatedEMVactiveted = "The license has been successfully activated.\n {0} manages up to {1} camera(s) and {2} event(s).\n EMV is licensed."; //CORPORATE
        string StringLicenseCORActivatedEMVDeactiveted = "The license has been successfully activated.\n {0} manages up to {1} camera(s) and {2} event(s).\n EMV is not licensed."; //CORPORATE

        /// <summary>
        /// Shown when the DLL returns a negative count, or when querying the counts throws after
        /// the registry was written.
        /// </summary>
        string StringLicenseNoActivated = "The license has not been activated.";

        string StringExceptionArgument = "Argument Exception - Activate BRADATO License.";
        string StringExceptionSecurity = "Security Exception - Activate BRADATO License.\n OPC Server must be run as Administrator.";
        string StringExceptionObjectDisposed = "Object Disposed Exception - Activate BRADATO License.";
        string StringExceptionUnauthorizedAccess = "Unauthorized Access Exception- Activate BRADATO License.";

        /// <summary>
        /// Shown when the license GUID matches neither accepted GUID. Activation then stops before
        /// anything is written to the registry.
        /// </summary>
        string StringUnauthorizedAccess = "Unauthorized Access Exception - Activate BRADATO License.\n OPC Server must be run as Administrator.";
        string StringExceptionActivate = "Exception - Activate BRADATO License.";
        /// <summary>
        /// Shown when the DLL check fails or user code generation throws. Both cases are followed
        /// by process exit.
        /// </summary>
        string StringAttentionDLLnoLoaded = "Attention Dll no loaded";
        string StringErrorActivation = "Error Activation";
        string StringActivation = "Activation";
        string StringError = "Error";
        /// <summary>
        /// Headings and labels used in the saved file and the e-mail body, each followed by a space
        /// and the field value.
        /// </summary>
        string StringEmail_title = "BRADATO LICENSE REQUEST FORM";
        string StringEmail_ClientInfo = "Client Information";
        string StringUserName = "User name:";
        string StringOrganization = "Organization:";
        string StringEMail = "E-Mail:";

        string StringDetailsLicense = "License Details";
        string StringProductName = "Product Name:";
        string StringUserCode = "User Code:";

        string StringOpenEmail = "Open email";

        //OPC-SERVER
        string StringOPC_Server_Request = "Request License  <OPC-Server>:";
        /// <summary>
        /// Labels for the requested OPC server options, each followed by the current value of its
        /// control.
        /// </summary>
        string StringOPC_Server_Type = "Type:";
        string StringOPC_Server_NumberCamera = "Max. number camera available:";
        //VIEWER - EMV
        string StringEMV_Request = "Request License  <Viewer - EMV>:";

        /// <summary>
        /// Shown by the two count helpers just before they end the process.
        /// </summary>
        string StringExceptionLicenseDll = "Exception Licence Dll";

        /// <summary>
        /// Items of the edition combo box, added in this order, so index 0 is Corporate and index 1
        /// is Enterprise. The same texts name the edition in the activation report.
        /// </summary>
        string StringOPCServerCorporate = "OPC Server for Milestone XProtect® - Corporate";
        string StringOPCServerEnterprise = "OPC Server for Milestone XProtect® - Enterprise";
     

        public Form_ProductActivation(string OPC_GUID1,string OPC_GUID2, string productName)
        {
            // Must run first so that label_Title and comboBox_Type_OPC_Server exist before they
            // are filled below.
            InitializeComponent();

            this.OPC_GUID1 = OPC_GUID1;
            this.OPC_GUID2 = OPC_GUID2;
            m_productName = productName;
            label_Title.Text = productName;

            comboBox_Type_OPC_Server.Items.Add(StringOPCServerCorporate);
            comboBox_Type_OPC_Server.Items.Add(StringOPCServerEnterprise);
            // Preselects Corporate, so a request states an edition even if the user never opens
            // the combo box.
            comboBox_Type_OPC_Server.SelectedIndex = 0;
           
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            // Closes only this dialog. The process keeps running.
            Close();
        }

        private void button_GenerateNewUserCode_Click(object sender, EventArgs e)
        {
            // The button is disabled before generating, so repeated clicks within
            // m_timerIntervalGenerateNewUserCode cannot start another generation.
            // timer_EnableGenerateNewUserCode_Tick re-enables it.
            button_GenerateNewUserCode.Enabled = false;
            timer_EnableGenerateNewUserCode.Interval = m_timerIntervalGenerateNewUserCode;
            timer_EnableGenerateNewUserCode.Start();

            S4SgenerateUserCode();
        }

        private void button_SaveUserCode_Click(object sender, EventArgs e)
        {
            // An empty box means no code has been generated in this dialog yet. In that case a
            // code is generated first and the user is asked whether to go on and save it.
            if (textBox_UserCode.Text != "")
            {
                S4SsaveUserCode();
            }
            else
            {
                S4SgenerateUserCode();

                if (MessageBox.Show(StringQuestionNewUserCode, StringAttention,
                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    S4SsaveUserCode();
                }
            }

            
        }

        private void button_SendUserCodeEMail_Click(object sender, EventArgs e)
        {
            // Same rule as saving: with an empty box a code is generated first, and the mail is
            // opened only after the user answers Yes.
            if (textBox_UserCode.Text != "")
            {
                BRADATOEmail(textBox_UserName.Text, textBox_Organization.Text, textBox_Email.Text, textBox_UserCode.Text);
            }
            else
            {
                S4SgenerateUserCode();

                if (MessageBox.Show(StringQuestionNewUserCode, StringAttention,
                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    BRADATOEmail(textBox_UserName.Text, textBox_Organization.Text, textBox_Email.Text, textBox_UserCode.Text);
                }
            }
        }

        private void button_LoadNewLicense_Click(object sender, EventArgs e)
        {
            // Only shows the open dialog. Activation itself happens in openFileDialog1_FileOk once
            // the user confirms a file.
            S4SopenLicense();

        }

        /// <summary>
        /// Runs when the user confirms a path in the dialog opened by S4SsaveUserCode. The file
        /// text is therefore built from the form fields as they are at that moment. Any failure,
        /// such as a write error, is reported in a message box and the form stays open.
        /// </summary>
        private void saveFileDialog_UserCode_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
            
                // creo il messaggio con tutte le righe corrette .... 
                string sendS4SuserName  = (textBox_UserName.Text =="")      ? email_username_default        : textBox_UserName.Text;
                string sendS4Sorganization = (textBox_Organization.Text == "") ? email_organization_default : textBox_Organization.Text;
                string sendS4Semail = (textBox_Email.Text == "")            ? email_email_default           : textBox_Email.Text;
                // The user code is copied as shown, without a placeholder, because both callers
                // generate a code first when the box is empty.
                string sendS4ScodeKey = textBox_UserCode.Text;

                string pre_StringEmail_ClientInfo = StringEmail_ClientInfo;
                string pre_StringDetailsLicense = StringDetailsLicense;
                string pre_StringUserName       = StringUserName + " " + sendS4SuserName;
                string prev_StringOrganization  = StringOrganization + " " + sendS4Sorganization;
                string prev_StringEMail         = StringEMail + " " + sendS4Semail;

                string pre_StringProductName    = StringProductName + " " + m_productName + ", Version: " + Application.ProductVersion;
                string pre_StringUserCode       = StringUserCode + " " + sendS4ScodeKey;
               
                // Booleans are written with bool.ToString, which gives True or False. The camera
                // count is written as its decimal value, for example 12 for a request of twelve
                // cameras.
                string preStringOPC_Server_Request = StringOPC_Server_Request + " " + checkBox_OPC_Server.Checked.ToString();
                string preStringOPC_Server_Type = StringOPC_Server_Type+  " " + comboBox_Type_OPC_Server.Text;
                string preStringOPC_Server_NumberCamera = StringOPC_Server_NumberCamera + " " + numericUpDown_MaxCameraOPC.Value.ToString();

                string preStringEMV_Request = StringEMV_Request + " " + checkBox_ViewerEMV.Checked.ToString();
  
                // One item per line, separated by \n. Items {1}, {2}, {5} and {6} get a > prefix
                // and {8} to {10} a - prefix. A blank line precedes the option block. For example,
                // line two becomes > followed by User name:, a space, and the name or its
                // placeholder.
                string stringEmailSaveMessage = string.Format("{0}\n" +
                                                                ">{1}\n" +
                                                                ">{2}\n"+
                                                                "{3}\n"+ 
                                                                "{4}\n" +
                                                                ">{5}\n" +
                                                                ">{6}\n\n"+
                                                                "{7}\n" +
                                                                "-{8}\n"+
                                                                "-{9}\n"+
                                                                "-{10} ",
                                                                pre_StringEmail_ClientInfo,pre_StringUserName,prev_StringOrganization,prev_StringEMail,
                                                                pre_StringDetailsLicense,pre_StringProductName ,pre_StringUserCode,
                                                                preStringOPC_Server_Request, preStringOPC_Server_Type,preStringOPC_Server_NumberCamera,
                                                                preStringEMV_Request

                                                                );


                // scrivo sul messaggio 
                System.IO.File.WriteAllText(saveFileDialog_UserCode.FileName, stringEmailSaveMessage);

            }
            catch (Exception ex)
            {
                // Any failure while building or writing the file ends here, and the dialog stays
                // open so the user can retry.
                MessageBox.Show(StringQuestionSaveUserCodeFile, StringError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

        
        }

        /// <summary>
        /// Runs when the user confirms a license file. The order matters: the DLL check comes
        /// first, then the GUID check. Only a matching GUID leads to registry writes. After those
        /// writes the DLL is queried for the counts of that GUID, and the report is built from
        /// them.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult != DialogResult.Abort || DialogResult != DialogResult.Cancel || DialogResult != DialogResult.Ignore || DialogResult != DialogResult.No)
            {
                try
                {
              
                    // If the native check returns false, the message is shown and the whole
                    // process ends, not just this dialog.
                    if (!BRADATOGenCodeInfo_DLL.GetMACaddress())
                    {
                        MessageBox.Show(StringAttentionDLLnoLoaded);
                        Environment.Exit(0);
                        return;
                    }

                    // The whole file text is the license. It is passed to the DLL to extract the
                    // GUID and is also split into two 48-character parts below.
                    String strKey = System.IO.File.ReadAllText(openFileDialog_BRADATOLicense.FileName);
                   
                    // The native calls write their string results into these caller-allocated
                    // buffers, each created with a capacity of 666.
                    StringBuilder strKeyVersione = new StringBuilder(666);
                    BRADATOGenCodeInfo_DLL.GetVersionDll(strKeyVersione);
              
                    string versione = strKeyVersione.ToString();

                    StringBuilder GUID = new StringBuilder(666);
                    // GetGUID writes the GUID carried by the license text into the buffer. It is
                    // compared without braces, because braces are added only when the registry
                    // path is built.
                    BRADATOGenCodeInfo_DLL.GetGUID(strKey, GUID);

                    String strGUID = GUID.ToString();

                    if (strGUID != OPC_GUID1 && strGUID != OPC_GUID2)
                    {
                        MessageBox.Show(StringUnauthorizedAccess,StringError,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }


                    // scrivi il codice 
                    string strPathProtollocCTL_KEY = @"SOFTWARE\Classes\CLSID\{";
                    // Builds SOFTWARE\Classes\CLSID\{GUID}, which is opened under
                    // HKEY_LOCAL_MACHINE.
                    strPathProtollocCTL_KEY += strGUID;
                    strPathProtollocCTL_KEY += "}";

                    // cerco se ci sono le chiavi 
                    // se riuscito a aprire c'è 
                    RegistryKey rk;
                    // The first attempt assumes the {GUID} key exists. If OpenSubKey returns null,
                    // the CreateSubKey call on it throws. The catch then creates {GUID} under
                    // CLSID, reopens it and creates Key there. CreateSubKey also opens Key when it
                    // already exists, so activating over an earlier license reuses the same
                    // subkey.
                    try
                    {
                        rk = Registry.LocalMachine.OpenSubKey(strPathProtollocCTL_KEY, true);
                        rk.CreateSubKey("Key");
                    }
                    catch (Exception ex)
                    {
                        rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\CLSID\", true);
                        rk.CreateSubKey("{" + strGUID + "}");
                        rk.Close();

                         strPathProtollocCTL_KEY = @"SOFTWARE\Classes\CLSID\{";
                         strPathProtollocCTL_KEY += strGUID;
                         strPathProtollocCTL_KEY += "}";
                         rk = Registry.LocalMachine.OpenSubKey(strPathProtollocCTL_KEY, true);
                         rk.CreateSubKey("Key");
                    }
                   
                    rk.Close();
                    // From here the path points at the Key subkey that holds the two license
                    // values.
                    strPathProtollocCTL_KEY+= "\\Key";

                    // create new license.
                    string KeyLicenseMaxCamera = strKey.Substring(0, 48);
                    // A file shorter than 96 characters makes Substring throw
                    // ArgumentOutOfRangeException, which the outer ArgumentException handler
                    // reports. Characters after position 95 are ignored. Example: a 100-character
                    // file stores characters 0 to 47 as the first part and 48 to 95 as the second.
                    string KeyLicenseMaxGateway = strKey.Substring(48, 48);

                    // Values with the same names are overwritten, so a new file replaces the
                    // previously stored license.
                    rk = Registry.LocalMachine.OpenSubKey(strPathProtollocCTL_KEY, true);
                    rk.SetValue(m_KeyRegName_MaxCamera, KeyLicenseMaxCamera);
                    rk.SetValue(m_KeyRegName_MaxGateway, KeyLicenseMaxGateway);
                    rk.Close();  

                    try
                    {

      
                        // Both counts are queried for the matched GUID after the write. A negative
                        // value from either call is treated as a failed activation.
                        int Camera = BRADATOGenCodeInfo_DLL.GetNumberCamera(strGUID);
                        int Gateways = BRADATOGenCodeInfo_DLL.GetNumberGateway(strGUID);
                   
                        if (Camera >= 0 && Gateways >= 0)
                        {
                            string stringLicenseActivated = "";


                            // ENTERPRISE
                            string nameOPC_Server = "";
                            // OPC_GUID2 selects the Enterprise report, which shows the camera
                            // count as returned. Any positive gateway count reports EMV as
                            // licensed.
                            if (strGUID == OPC_GUID2)
                            {
                                nameOPC_Server = StringOPCServerEnterprise;
                                if (Gateways > 0)
                                {
                                    stringLicenseActivated = string.Format(StringLicenseActivatedEMVactiveted, nameOPC_Server, Camera);
                                }
                                else
                                {
                                    stringLicenseActivated = string.Format(StringLicenseActivatedEMVDeactiveted, nameOPC_Server, Camera);
                                }
                            }
                            else // CORPORATE
                            {
                                // The Corporate report discards the count from the call above and
                                // uses the two helpers based on OPC_GUID1, which split a single
                                // DLL count into cameras and events.
                                nameOPC_Server = StringOPCServerCorporate;
                                Camera = getLicenseMaxCamereLicensed();
                                int maxEvent = getLicenseMaxEventLicensed();

                                String MaxEventString;
                                // 99999 is the value getLicenseMaxEventLicensed returns for counts
                                // up to 10000, and it is shown as all.
                                if(maxEvent==99999){
                                    MaxEventString = "all";
                                }else{
                                    MaxEventString = maxEvent.ToString();
                                }
                                
                                if (Gateways > 0)
                                {
                                    stringLicenseActivated = string.Format(StringLicenseCORActivatedEMVactiveted, nameOPC_Server, Camera, MaxEventString);
                                }
                                else
                                {
                                    stringLicenseActivated = string.Format(StringLicenseCORActivatedEMVDeactiveted, nameOPC_Server, Camera, MaxEventString);
                                }
                            }

                            MessageBox.Show(stringLicenseActivated,
                                             StringActivation, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

                            // Success closes the dialog. The failure messages below leave it open,
                            // so another file can be chosen.
                            Close();

                        }
                        else
                        {
                            MessageBox.Show(StringLicenseNoActivated, StringErrorActivation,
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Covers exceptions from the count queries, from the helpers and from
                        // formatting the report. At this point the registry values have already
                        // been written.
                        MessageBox.Show(StringLicenseNoActivated, StringErrorActivation,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                catch (ArgumentException argEx)
                {
                    // Also reached when the license file is shorter than 96 characters, through
                    // Substring.
                    MessageBox.Show(StringExceptionArgument, StringError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                catch (System.Security.SecurityException SecEx)
                {
                    // Raised when registry access is denied. The text asks the user to run the
                    // program as Administrator, because the writes target HKEY_LOCAL_MACHINE.
                    MessageBox.Show(StringExceptionSecurity, StringError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                catch (ObjectDisposedException ObjEx)
                {
                    MessageBox.Show(StringExceptionObjectDisposed, StringError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                catch (UnauthorizedAccessException UnaEx)
                {
                    MessageBox.Show(StringExceptionUnauthorizedAccess,  StringError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                catch (Exception ex)
                {
                    // Any other failure before the count queries ends here, for example a read
                    // error on the file or a null key from OpenSubKey inside the catch path.
                    MessageBox.Show(StringExceptionActivate, StringError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Derives the event allowance from the DLL camera count for OPC_GUID1. Above 10000, the
        /// events are the excess over 10000. Up to and including 10000, events are unlimited and
        /// 99999 is returned. Examples: 10025 gives 25, 10000 gives 99999 and 8 gives 99999. A DLL
        /// failure shows a message and ends the process.
        /// </summary>
        public int getLicenseMaxEventLicensed()
        {
            int MaxEvent = 0;
            try
            {
                int Cameras = BRADATOGenCodeInfo_DLL.GetNumberCamera(OPC_GUID1);

                // license MAX events  = 10.000 + numberOfEvent
                if (Cameras <= 10000)
                    MaxEvent = 99999;   // infinties events
                else
                    MaxEvent = Cameras - 10000;

                return MaxEvent;

            }
            catch (Exception ex)
            {
                MessageBox.Show(StringExceptionLicenseDll);
                Environment.Exit(0); // exit from all
                return 0;
            }
        }

        /// <summary>
        /// Counterpart of getLicenseMaxEventLicensed, reading the same count. Up to 10000, the
        /// count itself is the number of cameras. Above 10000, cameras are 0. Examples: 8 gives 8,
        /// 10025 gives 0. A DLL failure ends the process.
        /// </summary>
        public int getLicenseMaxCamereLicensed()
        {
            int MaxCamereLicensed = 0;
            try
            {
                int Cameras = BRADATOGenCodeInfo_DLL.GetNumberCamera(OPC_GUID1);

                if (Cameras <= 10000)
                    MaxCamereLicensed = Cameras;   
                else
                    MaxCamereLicensed = 0;

                return MaxCamereLicensed;

            }
            catch (Exception ex)
            {
                MessageBox.Show(StringExceptionLicenseDll);
                Environment.Exit(0); // exit from all
                return 0;
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Removes the stored license for OPC_GUID1 only. A license activated for OPC_GUID2
            // stays in place.
            S4SdeleteUserCode();
        }

        //*************************************************************//
        //   BRADATO FUNCTIONS
        //*************************************************************//
        // Deletion User Code
        public void S4SdeleteUserCode()
        {
            // Deleting the Key subkey removes both license values at once. Every failure ends the
            // whole process after its message, including a missing {GUID} key, where OpenSubKey
            // yields null and the call on it throws into the general handler.
            try
            {
                string strPathProtollocCTL_KEY = @"SOFTWARE\Classes\CLSID\{";
                strPathProtollocCTL_KEY += OPC_GUID1;
                strPathProtollocCTL_KEY += "}";

                RegistryKey rk = Registry.LocalMachine.OpenSubKey(strPathProtollocCTL_KEY, true);
                rk.DeleteSubKey("Key");
                rk.Close(); 

            }
            catch (ArgumentException argEx)
            {
                MessageBox.Show("Argument Exception - Delete BRADATO License.", StringError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
            catch (System.Security.SecurityException SecEx)
            {
                MessageBox.Show("Security Exception- Delete BRADATO License.", StringError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
            catch (ObjectDisposedException ObjEx)
            {
                MessageBox.Show("Object Disposed Exception- Delete BRADATO License.", StringError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
            catch (UnauthorizedAccessException UnaEx)
            {
                MessageBox.Show("Unauthorized Access Exception- Delete BRADATO License.", StringError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception- Delete BRADATO License.", StringError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
        }

        // Generate User Code
        private void S4SgenerateUserCode()
        {
            // The DLL check runs before every generation, and a false result ends the process.
            // GetVlaueKey writes the code into the buffer, which then replaces the text box
            // content. Any exception here also ends the process.
            try
            {
                if (!BRADATOGenCodeInfo_DLL.GetMACaddress())
                {
                    MessageBox.Show(StringAttentionDLLnoLoaded);
                    Environment.Exit(0);
                    return;
                }

              
                StringBuilder keyInfo = new StringBuilder(666);
                BRADATOGenCodeInfo_DLL.GetVlaueKey(keyInfo);
                textBox_UserCode.Text = keyInfo.ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show(StringAttentionDLLnoLoaded);
                Environment.Exit(0);
            }
        }

        // Save User Code File
        private void S4SsaveUserCode()
        {
            // The proposed name contains the time at which this form was created, so repeated
            // saves from one dialog propose the same name. The file is written in
            // saveFileDialog_UserCode_FileOk, which runs before ShowDialog returns. Cancelling
            // writes nothing.
            saveFileDialog_UserCode.FileName = m_fileLICENSE_NAME;
            saveFileDialog_UserCode.Filter = "BRADATO User Code | *.txt";

            saveFileDialog_UserCode.ShowDialog(); 
        }

        // Open License File
        private void S4SopenLicense()
        {
            // The filter offers only .bradato files. A confirmed choice runs
            // openFileDialog1_FileOk before ShowDialog returns.
            openFileDialog_BRADATOLicense.Filter = "BRADATO file | *.bradato";
            openFileDialog_BRADATOLicense.ShowDialog();     

        }

        // Send Email
        private void BRADATOEmail(string userName, string organization, string emailAddress, string code)
        {
       
            // Uses the same placeholder substitution as the saved file, so empty fields still have
            // a value in the mail.
            string sendS4SuserName = (userName == "")  ? email_username_default : userName ;
            string sendS4Sorganization = (organization == "") ? email_organization_default : organization ;
            string sendS4Semail = (emailAddress == "") ? email_email_default : emailAddress ; 
            string sendS4ScodeKey =code; 
        
          

            try
            {
                string sendS4SuserName1 = StringUserName + " " + sendS4SuserName;
                string sendS4Sorganization1 = StringOrganization + " " + sendS4Sorganization;
                string sendS4Semail1 = StringEMail + " " + sendS4Semail;

                string sendBRADATOProductName1 = StringProductName+" "+m_productName + ", Version: " + Application.ProductVersion;
                string sendS4ScodeKey1 = StringUserCode + " " + sendS4ScodeKey;

              
                // The option lines read the controls at the moment Send is clicked, so they match
                // whatever the user set just before sending.
                string StringOPC_Server1 = StringOPC_Server_Request + " " + checkBox_OPC_Server.Checked.ToString();
                string NameOPC_Server_Type1 = StringOPC_Server_Type + " " + comboBox_Type_OPC_Server.Text;
                string NameOPC_Server_NumberCamera1 = StringOPC_Server_NumberCamera + " " + numericUpDown_MaxCameraOPC.Value.ToString();

                string StringEMV = StringEMV_Request + " " + checkBox_ViewerEMV.Checked.ToString();
                
                // The whole message is packed into a mailto URI and started as a process, which
                // relies on the shell to open the default mail program with a prefilled message.
                // Line breaks are written as %0A because the body travels inside the URI.
                Process email = new Process();

                email.StartInfo.FileName = "mailto:";
                email.StartInfo.FileName += m_emailBRADATO; 
    
                email.StartInfo.FileName += "?subject=";
                email.StartInfo.FileName += m_emailSubject;
                
                email.StartInfo.FileName += "&body=";
                email.StartInfo.FileName += "****************************************************************************%0A";
                email.StartInfo.FileName += "                             "+StringEmail_title+"%0A";
                email.StartInfo.FileName += "****************************************************************************%0A%0A";
                email.StartInfo.FileName += ">" + StringEmail_ClientInfo + "%0A%0A";
                email.StartInfo.FileName += "  " + sendS4SuserName1 + "%0A";
                email.StartInfo.FileName += "  " + sendS4Sorganization1 + "%0A"; ;
                email.StartInfo.FileName += "  " + sendS4Semail1 + "%0A";
                email.StartInfo.FileName += " %0A";
                email.StartInfo.FileName += "****************************************************************************%0A";
           
                email.StartInfo.FileName += ">"+StringDetailsLicense+ "%0A%0A";
                email.StartInfo.FileName += "  " + sendBRADATOProductName1 + "%0A";
                email.StartInfo.FileName += "  " + sendS4ScodeKey1 + "%0A";
              
                email.StartInfo.FileName += " %0A";
                email.StartInfo.FileName += "  " + StringOPC_Server1 + "%0A";
                email.StartInfo.FileName += "  -" + NameOPC_Server_Type1 + "%0A";
                email.StartInfo.FileName += "  -" + NameOPC_Server_NumberCamera1 + "%0A";
                email.StartInfo.FileName += " %0A";
                email.StartInfo.FileName += "  "+ StringEMV + "%0A";
                email.StartInfo.FileName += "****************************************************************************%0A%0A";
                // Any failure to start the URI leads to the catch below.
                email.Start();
            }
            catch
            {
                // If the mail program cannot be opened, the error is shown and the dialog closes.
                MessageBox.Show(StringOpenEmail,
                                  StringError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Close();
            }

        }

        private void timer_EnableGenerateNewUserCode_Tick(object sender, EventArgs e)
        {
            // Acts as a one-shot timer: it stops after the first tick, so the button is re-enabled
            // once for each click that disabled it.
            button_GenerateNewUserCode.Enabled = true;
            timer_EnableGenerateNewUserCode.Stop();
        }

        private void Form_ProductActivation_Load(object sender, EventArgs e)
        {
        }

        private void checkBox_OPC_Server_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the edition and camera inputs. Both branches reset the camera
            // count to 0, so a request shows 0 cameras until a new number is entered.
            if (checkBox_OPC_Server.Checked == false)
            {
                comboBox_Type_OPC_Server.Enabled = false;
                numericUpDown_MaxCameraOPC.Value = 0;
                numericUpDown_MaxCameraOPC.Enabled = false;
            }
            else
            {
                comboBox_Type_OPC_Server.Enabled = true;
                numericUpDown_MaxCameraOPC.Value = 0;
                numericUpDown_MaxCameraOPC.Enabled = true;
            }
        }

  

    }
}
