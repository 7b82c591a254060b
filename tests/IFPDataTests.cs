/*
 * Each test builds an IFPData from one comma-separated panel line, checks the type and fields it
 * reads, and writes it back with ToString. The round trips prefix FieldNo to the written line,
 * because the writer leaves the field number out. The last test loads whole panel and title blocks
 * through ASDatei.LoadASData.
 */
using System.Globalization;
using System.Threading;
using As_Datei;
using Xunit;

namespace Tests
{
    // The interface-panel lines of an AS file (.INTER_PANEL_D) as the loader reads them.
    public class IFPDataTests
    {
        [Fact]
        public void PilotLampLineIsReadAndWrittenBack()
        {
            // The comma inside the quoted label stays part of the label, giving "OIL,LOW".
            var ifp = new IFPData("3,1,\"OIL,LOW\",\"PUMP\",\"\",\"\",10,15,4,15,1002,1");
            Assert.Equal(IFPType.PilotLamp, ifp.Typ);
            Assert.Equal(3, ifp.FieldNo);
            Assert.Equal("OIL,LOW", ifp.Label1);
            Assert.Equal(1002, ifp.SignalOn);
            // The writer leaves the field number to its caller (ASDatei), as the file puts it first.
            Assert.Equal(",1,\"OIL,LOW\",\"PUMP\",\"\",\"\",10,15,4,15,1002,-1", ifp.ToString());
            // Prefixing FieldNo gives a full line again, and reading and writing it gives the same
            // text; the last column, read as 1, is written as -1 both times.
            Assert.Equal(ifp.ToString(), new IFPData(ifp.FieldNo + ifp.ToString()).ToString());
        }

        [Fact]
        public void LineWithWrongColumnCountOrFieldIsRejected()
        {
            // The same pilot lamp with 11 columns instead of 12 is not taken as any type.
            Assert.Equal(IFPType.None, new IFPData("3,1,\"A\",\"\",\"\",\"\",10,15,4,15,1002").Typ);
            // Field number 224 is out of range: the line gets type None and FieldNo -1.
            var outOfRange = new IFPData("224,1,\"A\",\"\",\"\",\"\",10,15,4,15,1002,1");
            Assert.Equal(IFPType.None, outOfRange.Typ);
            Assert.Equal(-1, outOfRange.FieldNo);
        }

        [Fact]
        public void DigitalSwitchLimitIsWrittenWithAPointOnACommaCultureAndReadBack()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so this checks that the writer keeps a
            // point in "12.5" and the reader still reads 12.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var ifp = new IFPData("4,6,\"SPEED\",\"\",10,15,4,0,0,1001,8,0,0,-1,12.5,0,0");
                Assert.Equal(IFPType.DigitalSwitch, ifp.Typ);
                Assert.Equal(",6,\"SPEED\",\"\",10,15,4,0,0,1001,8,0,0,-1,12.5,0,0", ifp.ToString());
                Assert.Equal(12.5, new IFPData(ifp.FieldNo + ifp.ToString()).UpperLimit);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void BlankLinesInThePanelBlocksAreSkipped()
        {
            var asd = new ASDatei();
            // Both blocks have an empty line between entries; only entries 0 and 1 are kept, and
            // the second title lands at index 1.
            asd.LoadASData(".INTER_PANEL_D\r\n0,1,\"LAMP\",\"READY\",\"\",\"\",10,15,4,15,1001,0\r\n\r\n" +
                "1,2,\"START\",\"\",\"\",\"\",10,4,15,1,0\r\n.END\r\n" +
                ".INTER_PANEL_TITLE\r\n\"Page 1\",1\r\n\r\n\"Page 2\",0\r\n.END\r\n", true, true, true, ASTypes.All);
            Assert.Equal(new[] { 0, 1 }, asd.IFPanel.PanelData.Keys);
            Assert.Equal("Page 2", asd.IFPanel.PageTitle[1]);
        }
    }
}
