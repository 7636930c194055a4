/*
 * Tests how XML_Interface loads and saves its configuration and object-list files, using a fresh
 * temporary directory for each test instance. Each test points strPathXMLFile (and once
 * strPathListObjectXMLFile) into that directory and calls loadXML. It then checks the files on
 * disk or the loaded objSettings and listGateway. The constructor creates the directory and
 * Dispose deletes it recursively, so files from one test never leak into the next.
 */
using System;
using System.IO;
using System.Linq;
using OPC_Milestone;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class XmlSettingsTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets a distinct
        /// directory name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "opc-xml-" + Guid.NewGuid().ToString("N"));

        public XmlSettingsTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// The path is set before loadXML so the load reads from, and may create, the file in this
        /// test's directory.
        /// </summary>
        private XML_Interface Load(string file)
        {
            var xml = new XML_Interface { strPathXMLFile = Path.Combine(dir, file) };
            xml.loadXML();
            return xml;
        }

        [Fact]
        public void MissingConfigurationIsWrittenWithDefaultsAndReadBack()
        {
            // The directory starts empty, so this first load is expected to create Configure.xml.
            XML_Interface first = Load("Configure.xml");
            Assert.True(File.Exists(Path.Combine(dir, "Configure.xml")));

            XML_Interface second = Load("Configure.xml");
            // A newly constructed XML_Settings is the reference for what the round-tripped file
            // should hold.
            var defaults = new XML_Settings();
            Assert.Equal(defaults.strReconnectionFrequency, second.objSettings.strReconnectionFrequency);
            Assert.Equal(defaults.strStatusUpdate_ms, second.objSettings.strStatusUpdate_ms);
            Assert.Equal(defaults.enumLogDetail, second.objSettings.enumLogDetail);
            Assert.Equal(defaults.strAutomaticCommandReset_Sec, second.objSettings.strAutomaticCommandReset_Sec);
            Assert.Single(second.listGateway);
            Assert.Equal(first.listGateway[0].strIP, second.listGateway[0].strIP);
            Assert.Equal(first.objOPC_Property.strOPC_name, second.objOPC_Property.strOPC_name);
        }

        [Fact]
        public void EachGatewayKeepsItsRecordingServersAndACompleteFileIsNotRewritten()
        {
            string path = Path.Combine(dir, "Configure.xml");
            XML_Interface xml = Load("Configure.xml");
            xml.listGateway[0].listRecordingServers.Add(new XML_RecordingServer("1", "RS A", "a", true));
            xml.listGateway.Add(new XML_Gateway("2", "SITE2", "127.0.0.2:8081", "2", "op", "pw", "0"));
            xml.listGateway[1].listRecordingServers.Add(new XML_RecordingServer("1", "RS B", "b", true));
            xml.saveXML();
            // Backdating the write time lets the year check below detect whether the second load
            // rewrote the file.
            File.SetLastWriteTimeUtc(path, new DateTime(2020, 1, 1));

            XML_Interface back = Load("Configure.xml");
            Assert.Equal(2, back.listGateway.Count);
            Assert.Equal(new[] { "RS A" }, back.listGateway[0].listRecordingServers.Select(r => r.Description));
            Assert.Equal(new[] { "RS B" }, back.listGateway[1].listRecordingServers.Select(r => r.Description));
            Assert.Equal(2020, File.GetLastWriteTimeUtc(path).Year);
        }

        [Fact]
        public void AMalformedObjectListIsWrittenAgain()
        {
            string list = Path.Combine(dir, "ListObject.xml");
            // The tag is left unclosed, so the content is not well-formed XML.
            File.WriteAllText(list, "<OBJECT_LIST><CAMERA ID=\"1\"");
            var xml = new XML_Interface { strPathXMLFile = Path.Combine(dir, "Configure.xml"), strPathListObjectXMLFile = list };
            xml.loadXML();
            xml.loadListObject();
            Assert.Contains("OBJECT_LIST", File.ReadAllText(list));
        }

        [Theory]
        [InlineData("ReconnectionFrequency_ms", "4999", "100000")]
        [InlineData("ReconnectionFrequency_ms", "abc", "100000")]
        [InlineData("System_status_update_ms", "100001", "100000")]
        [InlineData("Full_Export_File", "2", "0")]
        [InlineData("Automatic_Command_Reset_ms", "-1", "5000")]
        public void MalformedSettingFallsBackAsLoadXmlChecks(string attribute, string value, string expected)
        {
            Load("Configure.xml");
            string path = Path.Combine(dir, "Configure.xml");
            string text = File.ReadAllText(path);
            // The search for the closing quote starts at + length + 2, past the name, the '=' and
            // the opening quote. For a 24-character name found at 100, it starts at 126.
            // Substring(end) keeps that quote.
            int at = text.IndexOf(attribute + "=\"");
            int end = text.IndexOf('"', at + attribute.Length + 2);
            // The file is rewritten as UTF-16 (Encoding.Unicode).
            File.WriteAllText(path, text.Substring(0, at) + attribute + "=\"" + value + text.Substring(end), System.Text.Encoding.Unicode);

            XML_Interface xml = Load("Configure.xml");
            // Maps the attribute name to the objSettings property it fills; any name not listed
            // falls to strAutomaticCommandReset_Sec.
            string read = attribute == "ReconnectionFrequency_ms" ? xml.objSettings.strReconnectionFrequency
                : attribute == "System_status_update_ms" ? xml.objSettings.strStatusUpdate_ms
                : attribute == "Full_Export_File" ? xml.objSettings.strExport_Full
                : xml.objSettings.strAutomaticCommandReset_Sec;
            Assert.Equal(expected, read);
        }
    }
}
