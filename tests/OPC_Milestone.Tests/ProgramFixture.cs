/*
 * Starts the real program once per test class by invoking its non-public Program.Main through
 * reflection on an STA background thread. Before that it writes a fresh Configure.xml and points
 * environment variables at a private copy of site.xml and a free port. Tests then reach the
 * program three ways: TCP sessions on its OPC port (Opc, Read), its Windows Forms UI (UI, Field,
 * Click, Answer, ChooseFile, LogRows), and edits to the site file (EditSite). Clicks are queued
 * with BeginInvoke because they may open modal dialogs, which WaitForDialog then finds among
 * Application.OpenForms by polling. ByNameOrderer makes a class's tests run in ordinal name order,
 * so shared program state builds up predictably.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace OPC_Milestone.Tests
{
    /// <summary>
    /// Starts the program once, behind the OPC DLL's licence check (the stand-in's test-only
    /// member), as Program.Main starts it, with a Configure.xml whose gateway points at a copy of
    /// the stand-in's site file. Tests drive it through its menus, its OPC port and the site file.
    /// </summary>
    public class ProgramFixture
    {
        /// <summary>
        /// The GUID gives each fixture its own temporary site file, so parallel or repeated runs
        /// never overwrite one another's copy.
        /// </summary>
        public readonly string SiteFile = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N") + ".xml");
        /// <summary>
        /// Chosen once at construction. Port reaches the program through OPC_STANDIN_PORT, and
        /// DetectorPort through the TCP detector entry of Configure.xml.
        /// </summary>
        public readonly int Port = FreePort();
        public readonly int DetectorPort = FreePort();
        /// <summary>
        /// This is the program's own directory, where Configure.xml, ListObject.xml and the LOG
        /// folder live.
        /// </summary>
        public readonly string Dir = Application.StartupPath;
        public readonly Form Form;

        public ProgramFixture()
        {
            // site.xml must sit next to the test assembly. File.Copy throws if the target already
            // exists, which the GUID file name avoids.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.xml"), SiteFile);
            // These are set in this process before Main is invoked below, so the program sees them
            // when it starts.
            Environment.SetEnvironmentVariable("VMS_SITE_FILE", SiteFile);
            Environment.SetEnvironmentVariable("OPC_STANDIN_PORT", Port.ToString());

            var xml = new XML_Interface { strPathXMLFile = Path.Combine(Dir, "Configure.xml") };
            // Both files are deleted first, so this run does not start from a configuration or
            // object list left behind by an earlier run.
            File.Delete(xml.strPathXMLFile);
            File.Delete(Path.Combine(Dir, "ListObject.xml"));
            xml.loadXML();
            // The overrides below are saved into the new Configure.xml. The detector gets ID 7 on
            // DetectorPort, which J15 and J18 expect.
            xml.objSettings.enumLogDetail = enumLOGdetail.Medium;
            xml.objSettings.strAutomaticCommandReset_Sec = "2000";
            xml.objTCPDetector = new XML_TCPDetector("true", "7", DetectorPort.ToString());
            // This replaces the first gateway entry, so loadXML must have produced at least one.
            // The two recording servers added next are the rows J11 counts in the configuration
            // dialog.
            xml.listGateway[0] = new XML_Gateway("1", "SITE1", "127.0.0.1:8081", "1", "admin", "admin", "1");
            xml.listGateway[0].listRecordingServers.Add(new XML_RecordingServer("1", "Recording Server 1", "b0000000-0000-4000-8000-000000000001", true));
            xml.listGateway[0].listRecordingServers.Add(new XML_RecordingServer("2", "Recording Server 2", "b0000000-0000-4000-8000-000000000002", true));
            xml.saveXML();

            // Set before Main runs, so the DLL's licence check passes for the whole run.
            WtOPCsvr_Library.WtOPCsvr_DLL.AuthorizedForTest = true;
            // Main is static and non-public, hence these binding flags. Invoking it runs the
            // program's message loop, so it gets a thread of its own.
            var main = typeof(XML_Interface).Assembly.GetType("OPC_Milestone.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var thread = new Thread(() => main.Invoke(null, null)) { IsBackground = true };
            // Forms and their dialogs need a single-threaded apartment. IsBackground lets the test
            // host exit without Main ever returning.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // Waits up to 60 s for the main window. It then waits up to 90 s until gateway
            // connection and camera 1 Enable both read 0, the state the tests start from.
            WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Name == "Form1"), 60);
            Form = Application.OpenForms.Cast<Form>().First(f => f.Name == "Form1");
            WaitFor(() => Read("GATEWAY1.Connection") == "0" && Read("GATEWAY1.CAMERA1.Enable") == "0", 90);
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the OS pick a free loopback port. The listener is stopped at
            // once so the program can bind that port later.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            // Polls every 200 ms. An exception thrown by the condition counts as "not yet", so a
            // read that fails while the program restarts is simply retried. Once the time is up,
            // the test fails with XunitException.
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                try { if (condition()) return; } catch (Exception) { }
                Thread.Sleep(200);
            }
            throw new XunitException("Timed out waiting for a condition.");
        }

        /// <summary>One session with the OPC stand-in's port: each line sent, its answer back.</summary>
        public List<string> Opc(params string[] lines)
        {
            // The server sends one greeting line, then one answer line per command. LIST is the
            // exception: its answer is a header whose second word is a count, followed by that
            // many tag lines. Those lines are returned instead of the header, so a header such as
            // "x 3" adds the next three lines.
            var answers = new List<string>();
            using (var client = new TcpClient("127.0.0.1", Port))
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
            {
                // Discards the greeting sent on connect.
                reader.ReadLine();
                foreach (string line in lines)
                {
                    writer.WriteLine(line);
                    string answer = reader.ReadLine();
                    if (line == "LIST")
                    {
                        for (int i = int.Parse(answer.Split(' ')[1]); i > 0; i--) answers.Add(reader.ReadLine());
                    }
                    else answers.Add(answer);
                }
                // Ends the session with QUIT and reads its reply before the connection is
                // disposed.
                writer.WriteLine("QUIT");
                reader.ReadLine();
            }
            return answers;
        }

        public string Read(string tag)
        {
            // Only a four-field, tab-separated answer counts as a value, and its second field is
            // returned. Any other answer, such as an error, gives null, so WaitFor comparisons
            // just stay false.
            string[] fields = Opc("READ " + tag)[0].Split('\t');
            return fields.Length == 4 ? fields[1] : null;
        }

        /// <summary>
        /// Runs synchronously on the form's UI thread. Do not use it for anything that opens a
        /// modal dialog, because Invoke would not return until that dialog closed.
        /// </summary>
        public void UI(Action action) => Form.Invoke(action);

        /// <summary>
        /// Reads a Form1 field by name, public or not. If no field has that name, GetField returns
        /// null and GetValue throws NullReferenceException.
        /// </summary>
        public T Field<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);

        /// <summary>Clicks a menu item or button of Form1 without waiting: it may open a modal dialog.</summary>
        public void Click(string field)
        {
            // The field is read on the calling thread, and only the click is queued on the UI
            // thread. Anything that is not a ToolStripItem must be a Button, or the cast fails
            // inside the queued call.
            object item = Field<object>(field);
            Form.BeginInvoke(new Action(() => { if (item is ToolStripItem t) t.PerformClick(); else ((Button)item).PerformClick(); }));
        }

        public Form WaitForDialog(Func<Form, bool> match, int seconds = 20)
        {
            Form found = null;
            // Takes the most recently opened visible form, other than the main one, that matches.
            // It retries until such a form appears or time runs out.
            WaitFor(() => (found = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible && match(f))) != null, seconds);
            return found;
        }

        /// <summary>Answers an open message box or dialog by clicking its button with that text.</summary>
        public void Answer(string buttonText, bool closesIt = true)
        {
            // The mnemonic ampersand is removed before comparing, so "&Yes" matches "Yes". Pass
            // closesIt false for a button that opens another dialog and leaves this one open,
            // otherwise the call waits for this one to close.
            Form box = WaitForDialog(f => Buttons(f).Any(b => b.Text.Replace("&", "") == buttonText));
            box.BeginInvoke(new Action(() => Buttons(box).First(b => b.Text.Replace("&", "") == buttonText).PerformClick()));
            if (closesIt) WaitFor(() => box.IsDisposed || !box.Visible);
        }

        /// <summary>
        /// Depth-first search that collects every Button among the control's descendants.
        /// </summary>
        private static IEnumerable<Button> Buttons(Control c) => c.Controls.Cast<Control>().SelectMany(x => (x is Button b ? new[] { b } : new Button[0]).Concat(Buttons(x)));

        /// <summary>Fills the file name of an open file dialog and confirms it.</summary>
        public void ChooseFile(string path, string button)
        {
            Form dialog = WaitForDialog(f => Buttons(f).Any(b => b.Text.Replace("&", "") == button));
            dialog.BeginInvoke(new Action(() =>
            {
                // The file-name box is taken to be the first editable ComboBox of exactly that
                // type. Subclasses and drop-down-list combos are skipped.
                Control name = All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                name.Text = path;
                Buttons(dialog).First(b => b.Text.Replace("&", "") == button).PerformClick();
            }));
        }

        /// <summary>
        /// Every descendant control, depth first, each listed before its children.
        /// </summary>
        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Same as Field, but for any object, looked up on that object's runtime type.
        /// </summary>
        public static T Member<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public List<string> LogRows()
        {
            var rows = new List<string>();
            // The grid is read on the UI thread. Each row becomes its cell values joined by " | ",
            // with null cells as empty text.
            UI(() =>
            {
                foreach (DataGridViewRow row in Field<DataGridView>("GUI_dataGridView_LOG").Rows)
                    rows.Add(string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
            });
            return rows;
        }

        /// <summary>Changes attributes of one element of the site file, as a tester edits it.</summary>
        public void EditSite(string id, params string[] attributeValuePairs)
        {
            var doc = System.Xml.Linq.XDocument.Load(SiteFile);
            // A null id edits the root element. Otherwise it edits the first element whose id
            // attribute matches, and throws if none does. The remaining arguments are name, value
            // pairs.
            var element = id == null ? doc.Root : doc.Descendants().First(e => (string)e.Attribute("id") == id);
            for (int i = 0; i < attributeValuePairs.Length; i += 2) element.SetAttributeValue(attributeValuePairs[i], attributeValuePairs[i + 1]);
            doc.Save(SiteFile);
            // Setting the write time one second past now gives every edit a newer timestamp, even
            // two edits made in quick succession.
            File.SetLastWriteTimeUtc(SiteFile, DateTime.UtcNow.AddSeconds(1));
        }
    }

    /// <summary>Runs the tests of a class in the order of their names.</summary>
    public class ByNameOrderer : ITestCaseOrderer
    {
        /// <summary>
        /// Ordinal order compares character codes. J08_ therefore sorts before J08b_ because '_'
        /// comes before 'b', and the two-digit numbers keep J01 to J20 in sequence.
        /// </summary>
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
            => testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
    }
}
