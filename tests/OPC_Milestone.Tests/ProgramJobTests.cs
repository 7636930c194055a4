/*
 * Runs the program's jobs end to end against one shared ProgramFixture, so every test inherits the
 * state the earlier ones left behind. ByNameOrderer runs them by name: J01 to J20, with J08b right
 * after J08, and J17's checks inside J16. J20 closes the program and must come last. Most checks
 * poll with WaitFor, since the program answers OPC writes, site-file edits and menu clicks
 * asynchronously. Tests that reload the configuration or break the connection end by waiting for
 * the gateway to read connected again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OPC_Milestone.Tests
{
    /// <summary>
    /// The jobs of the program, each run from its start as a user runs it, in one program
    /// instance (ProgramFixture), in the order of the test names.
    /// </summary>
    [TestCaseOrderer("OPC_Milestone.Tests.ByNameOrderer", "OPC_Milestone.Tests")]
    public class ProgramJobTests : IClassFixture<ProgramFixture>
    {
        /// <summary>
        /// xunit creates the fixture once for the class and hands the same instance to each test.
        /// </summary>
        private readonly ProgramFixture p;

        public ProgramJobTests(ProgramFixture fixture) { p = fixture; }

        [Fact]
        public void J01_StartRunsInDemoModeBehindTheLicenceCheckAndPublishesTags()
        {
            // Checks the state right after start-up: the saved configuration, the start and DEMO
            // messages in the log grid and title, the reconnection frequency tag, and the tray
            // text.
            Assert.True(File.Exists(Path.Combine(p.Dir, "Configure.xml")));
            Assert.Contains(p.LogRows(), r => r.Contains("Service started."));
            Assert.Contains(p.LogRows(), r => r.Contains("DEMO version"));
            Assert.Contains("DEMO version", p.Form.Text);
            Assert.Equal("10000", p.Read("SETTINGS.ReconnectionFrequency_ms"));
            Assert.Contains("Started", p.Field<NotifyIcon>("GUI_notifyIcon").Text);
        }

        [Fact]
        public void J05_LoginLoadsTheSiteItemsIntoEntitiesTagsAndListObject()
        {
            // Reads the log files on disk rather than the grid, because J02 has already emptied
            // the grid by the time this test runs.
            string log = string.Join("\n", Directory.GetFiles(Path.Combine(p.Dir, "LOG")).Select(File.ReadAllText));
            Assert.Contains("Login succeeded", log);
            Assert.Equal("Camera Entrance", p.Read("GATEWAY1.CAMERA1.Name"));
            Assert.Equal("Open Gate", p.Read("GATEWAY1.TRIGGER_EVENT1.Name"));
            // The fixture deleted ListObject.xml, so these ids can only come from the program's
            // own load of the site.
            string list = File.ReadAllText(Path.Combine(p.Dir, "ListObject.xml"));
            Assert.Contains("c0000000-0000-4000-8000-000000000003", list);
            Assert.Contains("a1000000-0000-4000-8000-000000000002", list);
        }

        [Fact]
        public void J06_LiveStatusFollowsTheSite()
        {
            // Each edit changes an attribute of one site element. The program picks the change up
            // by itself, so the test only polls the tags.
            p.EditSite("c0000000-0000-4000-8000-000000000002", "motion", "true");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA2.MotionState") == "1");
            p.EditSite("f0000000-0000-4000-8000-000000000001", "state", "Active");
            // The input is checked on a LIST line, matching its start of tag name, tab and value.
            ProgramFixture.WaitFor(() => p.Opc("LIST").Any(l => l.StartsWith("GATEWAY1.INPUT1.SignalState\t1")));
            p.EditSite("c0000000-0000-4000-8000-000000000002", "motion", "false");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA2.MotionState") == "0");
        }

        [Fact]
        public void J08_OpcWritesBecomeVmsCommandsAndTriggerEventsResetThemselves()
        {
            // A write of 0 to Command is answered "OK 0" and is expected to start recording on
            // camera 1. A write of 1 stops it again.
            Assert.Equal("OK 0", p.Opc("WRITE GATEWAY1.CAMERA1.Command 0")[0]);
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA1.RecordingState") == "1");
            p.Opc("WRITE GATEWAY1.CAMERA1.Command 1");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA1.RecordingState") == "0");

            // The trigger event goes to 1 and is logged with its name. It must fall back to 0 by
            // itself within 10 s, and EventActivation is expected to do the same.
            p.Opc("WRITE GATEWAY1.TRIGGER_EVENT2.EventState 1");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.TRIGGER_EVENT2.EventState") == "1");
            Assert.Contains(p.LogRows(), r => r.Contains("(TriggerEvents)Alarm Test"));
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.TRIGGER_EVENT2.EventState") == "0", 10);

            p.Opc("WRITE GATEWAY1.CAMERA1.EventActivation 1");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA1.EventActivation") == "1");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA1.EventActivation") == "0", 10);

            // A settings tag takes the write, while a write to a Name tag is answered with ERROR.
            p.Opc("WRITE SETTINGS.System_status_update_ms 1500");
            ProgramFixture.WaitFor(() => p.Read("SETTINGS.System_status_update_ms") == "1500");
            Assert.StartsWith("ERROR", p.Opc("WRITE GATEWAY1.CAMERA1.Name x")[0]);
        }

        [Fact]
        public void J02_LogDetailIsSavedAndTheLogCanBeEmptied()
        {
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(p.Dir, "LOG")));
            // The log grid must hold between 1 and 100 rows at this point.
            Assert.InRange(p.LogRows().Count, 1, 100);
            // Choosing index 2 must save Level_Log_Detail="HIGH". The file is decoded as UTF-16,
            // the encoding J12 also uses to rewrite it.
            p.UI(() => p.Field<ComboBox>("GUI_comboBox_Detail_LOG").SelectedIndex = 2);
            ProgramFixture.WaitFor(() => System.Text.Encoding.Unicode.GetString(File.ReadAllBytes(Path.Combine(p.Dir, "Configure.xml"))).Contains("Level_Log_Detail=\"HIGH\""));
            // Index 1 is selected again before the grid is emptied, so later tests do not run at
            // the HIGH level.
            p.UI(() => p.Field<ComboBox>("GUI_comboBox_Detail_LOG").SelectedIndex = 1);
            // Emptying asks for confirmation. Answer clicks Yes on the box that the queued click
            // opened.
            p.Click("GUI_button_empty_LOG");
            p.Answer("Yes");
            ProgramFixture.WaitFor(() => p.LogRows().Count == 0);
        }

        [Fact]
        public void J03_StopAndStartTheServer()
        {
            // Stop and start are each checked by their log line and the tray text. The server ends
            // up started for the later tests.
            p.Click("GUI_stopToolStripMenuItem");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("Stopped... OPC server")));
            Assert.Contains("Stopped", p.Field<NotifyIcon>("GUI_notifyIcon").Text);
            p.Click("GUI_startToolStripMenuItem");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("Started... OPC server")));
            Assert.Contains("Started", p.Field<NotifyIcon>("GUI_notifyIcon").Text);
        }

        [Fact]
        public void J04_RegisterAndUnregisterTheServer()
        {
            // Registration is checked under HKCU\Software\Classes, and unregistering must remove
            // the key again, so no registration is left behind.
            p.Click("GUI_registerToolStripMenuItem");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("Registration: S4S.OPC-Milestone-Corporate")));
            Assert.NotNull(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\S4S.OPC-Milestone-Corporate"));
            p.Click("GUI_unRegisterToolStripMenuItem");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("Delete registration: S4S.OPC-Milestone-Corporate")));
            Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Classes\S4S.OPC-Milestone-Corporate"));
        }

        [Fact]
        public void J08b_StateTagWritesMapToTheirCommandsAndOutOfRangeSettingsAreRefused()
        {
            // State tags take command values: RecordingState 3 is expected to end at 0, and 2 at
            // 1.
            p.Opc("WRITE GATEWAY1.CAMERA2.RecordingState 3");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA2.RecordingState") == "0");
            p.Opc("WRITE GATEWAY1.CAMERA2.RecordingState 2");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA2.RecordingState") == "1");

            // Writing 3 sets output 1 to 1, and it must fall back to 0 by itself within 15 s.
            p.Opc("WRITE GATEWAY1.OUTPUT1.SignalState 3");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.OUTPUT1.SignalState") == "1");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.OUTPUT1.SignalState") == "0", 15);
            // Once the output's pulseTime is raised in the site file, the next activation stays at
            // 1 until a write of 4 sets it back to 0.
            p.EditSite("f1000000-0000-4000-8000-000000000001", "pulseTime", "60000");
            System.Threading.Thread.Sleep(1500); // the stand-in reads the site file every 500 ms
            p.Opc("WRITE GATEWAY1.OUTPUT1.SignalState 3");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.OUTPUT1.SignalState") == "1");
            p.Opc("WRITE GATEWAY1.OUTPUT1.SignalState 4");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.OUTPUT1.SignalState") == "0", 10);

            // A value of 100 is refused: the program logs that it is out of range, and the tag
            // keeps 10000.
            p.Opc("WRITE SETTINGS.ReconnectionFrequency_ms 100");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("Reconnection frequency is without range")));
            Assert.Equal("10000", p.Read("SETTINGS.ReconnectionFrequency_ms"));
        }

        [Fact]
        public void J09_TreeShowsTheEntitiesAndItsMenuCommandsThem()
        {
            TreeView tree = p.Field<TreeView>("GUI_treeView");
            TreeNode camera = null;
            // Nodes are searched on the UI thread, matching a substring of their text.
            p.UI(() => camera = Find(tree.Nodes, "Camera Warehouse"));
            Assert.NotNull(camera);
            // The private MouseClick handler is invoked with the camera selected, as a right click
            // would. After that the menu must offer start recording and hide the output item.
            p.UI(() =>
            {
                tree.SelectedNode = camera;
                typeof(Form1).GetMethod("GUI_treeView_MouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(p.Form, new object[] { tree, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
            });
            Assert.True(p.Field<ToolStripMenuItem>("startRecordingToolStripMenuItem").Available);
            Assert.False(p.Field<ToolStripMenuItem>("outputActivateToolStripMenuItem").Available);
            // The test expects this camera's recording to show on CAMERA3's RecordingState.
            p.Click("startRecordingToolStripMenuItem");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA3.RecordingState") == "1");

            TreeNode settings = null;
            // Takes the first child of the SETTINGS node. Right-clicking it opens the modal
            // ChangeValue dialog, so the handler call below is queued with BeginInvoke instead of
            // Invoke.
            p.UI(() => settings = tree.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("SETTINGS")).Nodes[0]);
            p.UI(() => tree.SelectedNode = settings);
            p.Form.BeginInvoke(new Action(() => typeof(Form1).GetMethod("GUI_treeView_MouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(p.Form, new object[] { tree, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) })));
            Form change = p.WaitForDialog(f => f is ChangeValue);
            // Cell 4 of the grid's second row is set to 2500. OK must then write that value to
            // SETTINGS.System_status_update_ms, which J08 had set to 1500.
            change.Invoke(new Action(() => ((ChangeValue)change).GUI_dataGridView_Property.Rows[1].Cells[4].Value = "2500"));
            p.Answer("OK");
            ProgramFixture.WaitFor(() => p.Read("SETTINGS.System_status_update_ms") == "2500");
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text.Contains(text)) return n;
                TreeNode found = Find(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void J10_StatusUpdateReloadsTheConfigurationAndRebuildsTheTags()
        {
            // Status update asks for confirmation, then logs its start and rebuilds the tags. The
            // test allows up to 60 s for the camera name and connection to read back.
            p.Click("GUI_Button_StatusUpdate");
            p.Answer("Yes");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("Update XML data - Started")));
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA1.Name") == "Camera Entrance" && p.Read("GATEWAY1.Connection") == "0", 60);
        }

        [Fact]
        public void J11_ConfigurationDialogSavesTheGatewayAndTheFilters()
        {
            p.Click("changeConfigurationToolStripMenuItem");
            var dialog = (Form_ConnectionParameters)p.WaitForDialog(f => f is Form_ConnectionParameters);
            // The dialog must show the saved user and both recording servers. Clearing the camera
            // box must also disable its motion box.
            dialog.Invoke(new Action(() =>
            {
                Assert.Equal("admin", dialog.textBox_Gateway_User.Text);
                Assert.Equal(2, dialog.dataGridView_RecordingServer.Rows.Count);
                dialog.textBox_Gateway_User.Text = "operator";
                dialog.checkBox_Camera.Checked = false;
                Assert.False(dialog.checkBox_Camera_Motion.Enabled);
            }));
            // OK is followed by a Yes confirmation. The saved Configure.xml must then hold the new
            // user and Camera="False".
            p.Answer("OK");
            p.Answer("Yes");
            ProgramFixture.WaitFor(() =>
            {
                string conf = System.Text.Encoding.Unicode.GetString(File.ReadAllBytes(Path.Combine(p.Dir, "Configure.xml")));
                return conf.Contains("User=\"operator\"") && conf.Contains("Camera=\"False\"");
            });

            // A second pass restores user admin and the camera filters. It waits until camera 1's
            // tags are back, since later tests read them.
            p.Click("changeConfigurationToolStripMenuItem");
            dialog = (Form_ConnectionParameters)p.WaitForDialog(f => f is Form_ConnectionParameters);
            dialog.Invoke(new Action(() => { dialog.textBox_Gateway_User.Text = "admin"; dialog.checkBox_Camera.Checked = true; dialog.checkBox_Camera_Motion.Checked = true; }));
            p.Answer("OK");
            p.Answer("Yes");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.Connection") == "0" && p.Read("GATEWAY1.CAMERA1.Name") == "Camera Entrance", 60);
        }

        [Fact]
        public void J12_ExportTheTagsToCsv()
        {
            // The export writes ';'-separated rows: a header naming the columns, then one row per
            // tag, starting with its full name.
            string file = Path.Combine(Path.GetTempPath(), "tags-" + Guid.NewGuid().ToString("N") + ".csv");
            p.Click("exportOPCTAGsConfigurationToolStripMenuItem");
            p.ChooseFile(file, "Save");
            ProgramFixture.WaitFor(() => File.Exists(file) && File.ReadAllLines(file).Length > 1);
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Full Tag name;Tag description text;OPC Class", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("GATEWAY1.CAMERA1.Connection;"));

            // A file that cannot be written is reported.
            using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // The file is held open with FileShare.None, so the export cannot write it. The
                // first OK closes the box that comes up after Save; then the error box that starts
                // with "Export OPC TAGs failed" must appear and is closed.
                p.Click("exportOPCTAGsConfigurationToolStripMenuItem");
                p.ChooseFile(file, "Save");
                p.Answer("OK");
                // The message box is recognised by its type name and its private msgbox_text
                // field.
                p.WaitForDialog(f => f.GetType().Name == "MessageBoxForm" && ProgramFixture.Member<string>(f, "msgbox_text").StartsWith("Export OPC TAGs failed"));
                p.Answer("OK");
            }
            File.Delete(file);

            // Tag names with a brace (here from the delimiter setting) are exported as they are.
            void Reload(string from, string to, string nameTag)
            {
                // Swaps the Delimiter attribute by plain text replacement, rewrites the file as
                // UTF-16, and runs a status update. It then waits until the camera name reads
                // under the new tag name. For example, "." to "{" turns GATEWAY1.CAMERA1.Name into
                // GATEWAY1{CAMERA1{Name.
                string config = Path.Combine(p.Dir, "Configure.xml");
                File.WriteAllText(config, File.ReadAllText(config).Replace("Delimiter=\"" + from + "\"", "Delimiter=\"" + to + "\""), System.Text.Encoding.Unicode);
                p.Click("GUI_Button_StatusUpdate");
                p.Answer("Yes");
                ProgramFixture.WaitFor(() => p.Read(nameTag) == "Camera Entrance", 60);
            }
            Reload(".", "{", "GATEWAY1{CAMERA1{Name");
            p.Click("exportOPCTAGsConfigurationToolStripMenuItem");
            p.ChooseFile(file, "Save");
            // The brace must be kept in the exported tag names as it is.
            ProgramFixture.WaitFor(() => File.Exists(file) && File.ReadAllLines(file).Any(l => l.StartsWith("GATEWAY1{CAMERA1{Connection;")));
            File.Delete(file);
            // Restores "." and waits for the connected state, since every later test uses dotted
            // tag names.
            Reload("{", ".", "GATEWAY1.CAMERA1.Name");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.Connection") == "0" && p.Read("GATEWAY1.CAMERA1.Enable") == "0", 60);
        }

        [Fact]
        public void J13_AlignmentFromTheMenuAndFromAnOpcWrite()
        {
            // The menu item and a write of 3 to AlignmentState each log "starts manual alignment
            // phase". The second phase is therefore detected by counting at least two such rows.
            p.Click("dataReloadMilestoneToolStripMenuItem");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("starts manual alignment phase")));
            // Connection 0 with AlignmentState back at 0 marks the end of the first phase before
            // the OPC write starts the next one.
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.Connection") == "0" && p.Read("GATEWAY1.AlignmentState") == "0", 60);
            p.Opc("WRITE GATEWAY1.AlignmentState 3");
            ProgramFixture.WaitFor(() => p.LogRows().Count(r => r.Contains("starts manual alignment phase")) >= 2);
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.Connection") == "0" && p.Read("GATEWAY1.CAMERA1.Enable") == "0", 60);
        }

        [Fact]
        public void J14_ListEntityDialogFiltersByType()
        {
            p.Click("listEntityToolStripMenuItem");
            Form list = p.WaitForDialog(f => f is FormListEntity);
            // Runs on the dialog's UI thread. Unchecking the Camera filter must leave rows in the
            // grid, but none whose third cell reads Camera.
            list.Invoke(new Action(() =>
            {
                DataGridView grid = ProgramFixture.All(list).OfType<DataGridView>().First();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[2].Value) == "Camera");
                ProgramFixture.All(list).OfType<CheckBox>().First(c => c.Text == "Camera").Checked = false;
                Assert.NotEmpty(grid.Rows);
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[2].Value) == "Camera");
                // Closed within the same call, so the list dialog is not left open for later
                // WaitForDialog lookups.
                list.Close();
            }));
        }

        [Fact]
        public void J15_SystemInformationShowsTheHostAndTheDetector()
        {
            p.Click("GUI_SystemConfigurationToolStripMenuItem");
            var info = (SystemConfiguration)p.WaitForDialog(f => f is SystemConfiguration);
            // The dialog must show the program directory, the registration name, and detector ID 7
            // from the fixture's configuration.
            info.Invoke(new Action(() =>
            {
                Assert.Equal(p.Dir, info.OPC_GUI_textBox_PathName.Text);
                Assert.Equal("S4S.OPC-Milestone-Corporate", info.OPC_GUI_textBox_NAME.Text);
                Assert.Equal(7, (int)info.OPC_GUI_numericUpDownID_DETECTOR.Value);
            }));
            p.Answer("Close");
        }

        [Fact]
        public void J16_AboutShowsTheVersionAndTheLicenceView()
        {
            p.Click("GUI_informationAboutOPCMilestoneToolStripMenuItem");
            var about = (About)p.WaitForDialog(f => f is About);
            // About must show version 1.0.10.0. Its License button opens the licence view over it,
            // hence closesIt false.
            about.Invoke(new Action(() => Assert.Equal("1.0.10.0", about.OPC_GUI_label_Version.Text)));
            p.Answer("License", false);
            Form view = p.WaitForDialog(f => f is ProductActivation.Form_ViewLicense);
            view.Invoke(new Action(() =>
            {
                DataGridView grid = ProgramFixture.Member<DataGridView>(view, "dataGridView_License");
                // Column 2 of some licence row must mention DEMO, as J01's demo mode implies.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[2].Value).Contains("DEMO"));
            }));

            // J17: product activation generates the user code; a licence file is refused.
            view.BeginInvoke(new Action(() => ProgramFixture.Member<Button>(view, "button_ProductActivation").PerformClick()));
            Form activation = p.WaitForDialog(f => f is ProductActivation.Form_ProductActivation);
            p.Answer("Generate New User Code", false);
            ProgramFixture.WaitFor(() => ProgramFixture.Member<TextBox>(activation, "textBox_UserCode").Text.Length > 0);
            string code = Path.Combine(Path.GetTempPath(), "code-" + Guid.NewGuid().ToString("N") + ".txt");
            p.Answer("Save User Code", false);
            p.ChooseFile(code, "Save");
            ProgramFixture.WaitFor(() => File.Exists(code) && File.ReadAllText(code).Contains(ProgramFixture.Member<TextBox>(activation, "textBox_UserCode").Text));
            File.Delete(code);
            string licence = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N") + ".bradato");
            // A licence file of 120 'A' characters must be refused with a message containing
            // "Unauthorized".
            File.WriteAllText(licence, new string('A', 120));
            activation.BeginInvoke(new Action(() => ProgramFixture.Member<Button>(activation, "button_LoadNewLicense").PerformClick()));
            p.ChooseFile(licence, "Open");
            p.WaitForDialog(f => f.GetType().Name == "MessageBoxForm" && ProgramFixture.Member<string>(f, "msgbox_text").Contains("Unauthorized"));
            p.Answer("OK");
            // Activation and the view are closed directly, then About through its Close button, so
            // no dialog stays open.
            activation.Invoke(new Action(() => activation.Close()));
            view.Invoke(new Action(() => view.Close()));
            p.Answer("Close");
            File.Delete(licence);
        }

        [Fact]
        public void J18_TcpDetectorHostAnswersItsWords()
        {
            // Plain-text protocol on the detector port: one word per line, one answer line each.
            // ID gives 7 and the timer words give ACK. SET_PATH without an argument, and unknown
            // words, give NACK.
            using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", p.DetectorPort))
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
            {
                writer.WriteLine("ID");
                Assert.Equal("7", reader.ReadLine());
                writer.WriteLine("GET_PATH");
                Assert.EndsWith("Configure.xml", reader.ReadLine());
                writer.WriteLine("STOP_TIMER_DETECTORE");
                Assert.Equal("ACK", reader.ReadLine());
                writer.WriteLine("START_TIMER_DETECTORE");
                Assert.Equal("ACK", reader.ReadLine());
                writer.WriteLine("SET_PATH");
                Assert.Equal("NACK", reader.ReadLine());
                writer.WriteLine("HELP");
                Assert.Contains("UPDATE_XML", reader.ReadLine());
                writer.WriteLine("NO_SUCH_WORD");
                Assert.Equal("NACK", reader.ReadLine());
            }
        }

        [Fact]
        public void J07_ReconnectsAfterTheVmsIsLostAndLogsWrongCredentials()
        {
            // Taking recording server 2 offline in the site file must mark CAMERA3 disconnected
            // (1), and putting it back online must reconnect it (0).
            p.EditSite("b0000000-0000-4000-8000-000000000002", "online", "false");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA3.Connection") == "1", 60);
            p.EditSite("b0000000-0000-4000-8000-000000000002", "online", "true");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA3.Connection") == "0", 60);

            // This root edit takes the whole site offline with a changed password, so the gateway
            // reads 1. Once the site is back online, the login must fail.
            p.EditSite(null, "online", "false", "password", "changed");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.Connection") == "1", 60);
            p.EditSite(null, "online", "true");
            ProgramFixture.WaitFor(() => p.LogRows().Any(r => r.Contains("Invalid credentials")), 60);
            // After a second's wait, no "Login succeeded" may follow the first "Invalid
            // credentials" row, and the gateway must still read 1. Restoring the password must
            // then let it reconnect within 90 s.
            System.Threading.Thread.Sleep(1000);
            Assert.DoesNotContain(p.LogRows().SkipWhile(r => !r.Contains("Invalid credentials")), r => r.Contains("Login succeeded"));
            Assert.Equal("1", p.Read("GATEWAY1.Connection"));
            p.EditSite(null, "password", "admin");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.Connection") == "0" && p.Read("GATEWAY1.CAMERA1.Enable") == "0", 90);
        }

        [Fact]
        public void J19_CloseAsksBeforeItClosesTheProgram()
        {
            // Answering No to the close question keeps the program running, which the connected
            // gateway tag shows.
            p.Click("GUI_closeToolStripMenuItem");
            p.Answer("No");
            Assert.Equal("0", p.Read("GATEWAY1.Connection"));
        }

        [Fact]
        public void J20_DemoExpiryStopsTheServerAndClosesTheProgram()
        {
            // The demo timer's tick handler is queued instead of waiting for its tick, because it
            // shows a modal Message. By the time that dialog is found, the expiry and the server
            // stop must already be logged.
            p.Form.BeginInvoke(new Action(() => typeof(Form1).GetMethod("GUI_Timer_DEMO_Version_Tick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(p.Form, new object[] { null, EventArgs.Empty })));
            Form message = p.WaitForDialog(f => f is Message);
            Assert.Contains(p.LogRows(), r => r.Contains("DEMO version timeout has expired."));
            Assert.Contains(p.LogRows(), r => r.Contains("Stopped... OPC server"));
            // The OK click is repeated each second until the Message is disposed or hidden.
            ProgramFixture.WaitFor(() =>
            {
                if (message.IsDisposed || !message.Visible) return true;
                message.BeginInvoke(new Action(() => ProgramFixture.Member<Button>(message, "button_OK").PerformClick()));
                System.Threading.Thread.Sleep(1000);
                return message.IsDisposed || !message.Visible;
            });
            // Once the program has closed, connecting to the OPC port throws SocketException,
            // which is what this waits for, for up to 60 s.
            ProgramFixture.WaitFor(() => { try { p.Opc("LIST"); return false; } catch (System.Net.Sockets.SocketException) { return true; } }, 60);
            // The log files on disk must contain the close message, since the grid is gone with
            // the form.
            string log = string.Join("\n", Directory.GetFiles(Path.Combine(p.Dir, "LOG")).Select(File.ReadAllText));
            Assert.Contains("Close Application.", log);
        }
    }
}
