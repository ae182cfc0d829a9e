/*
 * Drives a HexViewer control hosted in a form through its private HexBox, context menu, status
 * captions, go-to prompt, export dialog and data interpreter window, checking each against a fixed
 * 64-byte buffer. Show loads the buffer and pumps messages before any test touches the control.
 * The helpers reach private fields by name through Ui.Field, so renaming those fields breaks the
 * tests. Each test body runs on the shared UI thread through Ui.Run.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Be.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using HexEditorControl;
using Xunit;

namespace Tests
{
    public class HexViewerTests
    {
        /// <summary>
        /// Twelve chosen bytes then 52 zeros, 64 in all, so valid offsets run from 0 to 63. Offsets
        /// 4 to 7 hold 41 00 42 00, which read as UTF-16 "AB". Offsets 8 to 15 form the
        /// little-endian integer 1 at every width the data interpreter test checks.
        /// </summary>
        private static readonly byte[] Bytes = new byte[] { 0x0A, 0xFF, 0x41, 0x80, 0x41, 0x00, 0x42, 0x00, 0x01, 0x00, 0x00, 0x00 }.Concat(new byte[52]).ToArray();

        private static HexViewer Show(Form form)
        {
            var viewer = new HexViewer { Dock = DockStyle.Fill };
            form.Controls.Add(viewer);
            form.Show();
            // The buffer is loaded after the form is shown, then messages are pumped so pending
            // work is processed before the tests query the control.
            viewer.UpdateRawBytes(Bytes, 0, 0);
            Ui.Pump();
            return viewer;
        }

        private static HexBox Box(HexViewer viewer) => Ui.Field<HexBox>(viewer, "hexBox");

        /// <summary>
        /// Start is set before length on the HexBox. The tests that follow expect the copy items,
        /// status captions and data interpreter to reflect these two properties.
        /// </summary>
        private static void Select(HexViewer viewer, long start, long length)
        {
            Box(viewer).SelectionStart = start;
            Box(viewer).SelectionLength = length;
        }

        private static string Caption(HexViewer viewer, string item) => Ui.Field<BarStaticItem>(viewer, item).Caption;

        /// <summary>
        /// Single throws unless exactly one context menu item has this text, so a renamed or
        /// duplicated entry fails the test.
        /// </summary>
        private static void ClickMenu(HexViewer viewer, string item) =>
            Box(viewer).ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();

        /// <summary>
        /// Returns whatever the clipboard holds after the click, which need not be new text. The
        /// empty-selection case relies on this by seeding the clipboard first.
        /// </summary>
        private static string Copy(HexViewer viewer, string item)
        {
            ClickMenu(viewer, item);
            return Clipboard.GetText();
        }

        /// <summary>
        /// The prompt answer is registered before the double-click because the prompt is modal and
        /// the raise call does not return until it closes. The item that gets double-clicked is
        /// found by the text the offset caption currently shows.
        /// </summary>
        private static void GoTo(HexViewer viewer, string offset)
        {
            Ui.WhenModal(prompt =>
            {
                prompt.Controls.OfType<TextBox>().Single().Text = offset;
                Ui.ClickButton(prompt, "&OK");
            });
            Ui.Raise(Ui.Item(viewer, Caption(viewer, "txtCurrentOffset")), "OnDoubleClick", System.EventArgs.Empty);
        }

        [Fact]
        public void CopyItemsPutTheSelectedBytesOnTheClipboard() => Ui.Run(() =>
        {
            using (var form = new Form())
            {
                var viewer = Show(form);
                // Two bytes at 0 give "0A-FF". Bytes 2 and 3 (0x41, 0x80) are expected as "A€".
                // The four bytes at offset 4 decode as two UTF-16 characters, "AB".
                Select(viewer, 0, 2);
                Assert.Equal("0A-FF", Copy(viewer, "Copy hex"));
                Select(viewer, 2, 2);
                Assert.Equal("A€", Copy(viewer, "Copy bytes as ASCII"));
                Select(viewer, 4, 4);
                Assert.Equal("AB", Copy(viewer, "Copy bytes as Unicode"));

                // With a zero-length selection, the copy is expected to leave the clipboard text
                // as it was.
                Select(viewer, 4, 0);
                Clipboard.SetText("as it was");
                Assert.Equal("as it was", Copy(viewer, "Copy hex"));
            }
        });

        [Fact]
        public void StatusBarFollowsTheSelection() => Ui.Run(() =>
        {
            using (var form = new Form())
            {
                var viewer = Show(form);
                // Offset and count are shown in decimal, then in hex in parentheses: 33 is 0x21,
                // and 3 is 0x3.
                Select(viewer, 33, 3);
                Assert.Equal("33 (0x21)", Caption(viewer, "txtCurrentOffset"));
                Assert.Equal("3 (0x3)", Caption(viewer, "txtBytesSelected"));
            }
        });

        [Fact]
        public void GoingToAnOffsetSelectsThatByteAndBadTextLeavesTheSelection() => Ui.Run(() =>
        {
            using (var form = new Form())
            {
                var viewer = Show(form);
                // "0x1F" is read as hex 31 and selects one byte. Each bad entry must keep that
                // selection: 65 lies past the last offset, 63.
                GoTo(viewer, "0x1F");
                Assert.Equal((31L, 1L), (Box(viewer).SelectionStart, Box(viewer).SelectionLength));
                Assert.Equal("31 (0x1F)", Caption(viewer, "txtCurrentOffset"));
                foreach (var text in new[] { "0xZZ", "abc", "65" })
                {
                    GoTo(viewer, text);
                    Assert.Equal((31L, 1L), (Box(viewer).SelectionStart, Box(viewer).SelectionLength));
                }

                // A plain number is read as decimal, so "12" moves the selection start to 12.
                GoTo(viewer, "12");
                Assert.Equal(12L, Box(viewer).SelectionStart);

                // Once the buffer is cleared, going to 0 gives an empty selection at 0.
                viewer.UpdateRawBytes(null);
                GoTo(viewer, "0");
                Assert.Equal((0L, 0L), (Box(viewer).SelectionStart, Box(viewer).SelectionLength));
            }
        });

        [Fact]
        public void ExportWritesTheWholeBufferToTheChosenFile() => Ui.Run(() =>
        {
            // A fresh random folder under the temp path holds the exported files, and the finally
            // block removes it with everything in it.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var path = Path.Combine(folder, "record.bin");
            try
            {
                using (var form = new Form())
                {
                    var viewer = Show(form);
                    // Answers the save dialog by typing into the one ComboBox whose type is
                    // exactly ComboBox and whose text is empty, then clicks Save. The exact-type
                    // match skips derived combo boxes. The answer is set up before the menu click
                    // because the dialog blocks.
                    void Export(string file)
                    {
                        Ui.WhenModal(dialog =>
                        {
                            dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
                            Ui.ClickButton(dialog, "Save");
                        });
                        ClickMenu(viewer, "Export bytes to file");
                    }

                    // Only three bytes are selected, yet the file must hold all 64.
                    Select(viewer, 4, 3);
                    Export(path);
                    Assert.Equal(Bytes, File.ReadAllBytes(path));
                    Assert.Equal($"Exported bytes to '{path}'", Caption(viewer, "txtStatus"));

                    // With no buffer, the export still writes a file, and that file is empty.
                    viewer.UpdateRawBytes(null);
                    Export(path + ".empty");
                    Assert.Empty(File.ReadAllBytes(path + ".empty"));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        });

        [Fact]
        public void DataInterpreterShowsTheValuesAtTheCaret() => Ui.Run(() =>
        {
            using (var form = new Form())
            {
                var viewer = Show(form);
                // The interpreter window is a static field of HexViewer, so one window is shared
                // by every viewer and every test.
                var window = Ui.Field<Form>(typeof(HexViewer), "DataInterpreterForm");
                var rows = window.Controls.OfType<VGridControl>().Single().Rows;
                // Reads a grid row's value by its caption. Single fails on a missing or duplicated
                // caption.
                object Value(string caption) => rows.Single(r => r.Properties.Caption == caption).Properties.Value;

                // A caret at 8 with no selection reads 01 followed by zeros. So Int8, Int32,
                // UInt32 and Int64 all read 1, each boxed in its own CLR type.
                Select(viewer, 8, 0);
                Ui.Item(viewer, "Data interpreter").PerformClick();
                Ui.Pump();
                Assert.True(window.Visible);
                Assert.Equal(new object[] { (sbyte)1, 1, 1u, 1L }, new[] { "Int8", "Int32", "UInt32", "Int64" }.Select(Value));

                // At 62 only two bytes remain, so UInt8 reads 0 while Int32 has no value and is
                // null.
                Select(viewer, 62, 0);
                Assert.Equal((byte)0, Value("UInt8"));
                Assert.Null(Value("Int32"));

                // Setting the static properties is expected to move the open window and make it
                // topmost straight away.
                HexViewer.DataInterpreterLocationX = 40;
                HexViewer.DataInterpreterLocationY = 50;
                HexViewer.DataInterpreterAlwaysOnTop = true;
                Assert.Equal(new Point(40, 50), window.Location);
                Assert.True(window.TopMost);

                // After the window is closed, the menu item is expected to show the same window
                // object again.
                window.Close();
                Ui.Pump();
                Assert.False(window.Visible);
                Ui.Item(viewer, "Data interpreter").PerformClick();
                Ui.Pump();
                Assert.True(window.Visible);
                // Hidden at the end so the shared static window is not left visible for later
                // tests.
                window.Hide();
            }
        });
    }
}
