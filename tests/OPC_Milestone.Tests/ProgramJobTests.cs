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
        private readonly ProgramFixture p;

        public ProgramJobTests(ProgramFixture fixture) { p = fixture; }

        [Fact]
        public void J01_StartRunsInDemoModeBehindTheLicenceCheckAndPublishesTags()
        {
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
            Assert.Contains(p.LogRows(), r => r.Contains("Login succeeded"));
            Assert.Equal("Camera Entrance", p.Read("GATEWAY1.CAMERA1.Name"));
            Assert.Equal("Open Gate", p.Read("GATEWAY1.TRIGGER_EVENT1.Name"));
            string list = File.ReadAllText(Path.Combine(p.Dir, "ListObject.xml"));
            Assert.Contains("c0000000-0000-4000-8000-000000000003", list);
            Assert.Contains("a1000000-0000-4000-8000-000000000002", list);
        }

        [Fact]
        public void J06_LiveStatusFollowsTheSite()
        {
            p.EditSite("c0000000-0000-4000-8000-000000000002", "motion", "true");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA2.MotionState") == "1");
            p.EditSite("f0000000-0000-4000-8000-000000000001", "state", "Active");
            ProgramFixture.WaitFor(() => p.Opc("LIST").Any(l => l.StartsWith("GATEWAY1.INPUT1.SignalState\t1")));
            p.EditSite("c0000000-0000-4000-8000-000000000002", "motion", "false");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA2.MotionState") == "0");
        }

        [Fact]
        public void J08_OpcWritesBecomeVmsCommandsAndTriggerEventsResetThemselves()
        {
            Assert.Equal("OK 0", p.Opc("WRITE GATEWAY1.CAMERA1.Command 0")[0]);
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA1.RecordingState") == "1");
            p.Opc("WRITE GATEWAY1.CAMERA1.Command 1");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.CAMERA1.RecordingState") == "0");

            p.Opc("WRITE GATEWAY1.TRIGGER_EVENT2.EventState 1");
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.TRIGGER_EVENT2.EventState") == "1");
            Assert.Contains(p.LogRows(), r => r.Contains("(TriggerEvents)Alarm Test"));
            ProgramFixture.WaitFor(() => p.Read("GATEWAY1.TRIGGER_EVENT2.EventState") == "0", 10);

            p.Opc("WRITE SETTINGS.System_status_update_ms 1500");
            ProgramFixture.WaitFor(() => p.Read("SETTINGS.System_status_update_ms") == "1500");
            Assert.StartsWith("ERROR", p.Opc("WRITE GATEWAY1.CAMERA1.Name x")[0]);
        }
    }
}
