/*
 * Checks that CsvFileWriter joins each CsvRow's fields with the delimiter it was given. Fields are
 * written as they are unless they hold the delimiter, a quote or a line break.
 */
using System;
using System.IO;
using OPC_Milestone;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class CsvFileWriterTests
    {
        [Fact]
        public void FieldsAreJoinedByTheDelimiterAndQuotedOnlyWhenTheyMustBe()
        {
            string file = Path.GetTempFileName();
            using (var writer = new CsvFileWriter(file, ';'))
            {
                writer.WriteRow(new CsvRow { "GATEWAY1.CAMERA1.Name", "plain", "0" });
                writer.WriteRow(new CsvRow { "a;b", "say \"hi\"", "two\nlines" });
            }
            string[] lines = File.ReadAllText(file).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("GATEWAY1.CAMERA1.Name;plain;0", lines[0]);
            // Traced: a;b is wrapped in quotes, and say "hi" becomes "say ""hi""" with each inner
            // quote doubled. The line break stays inside its quotes, so that row spans two lines.
            Assert.Equal("\"a;b\";\"say \"\"hi\"\"\";\"two", lines[1]);
            Assert.Equal("lines\"", lines[2]);
            File.Delete(file);
        }
    }
}
