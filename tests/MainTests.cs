/*
 * Opens the Main window on the shared UI thread, loads the synthetic $MFT from TestMft, and checks
 * the title, the settings file, the About box, the folder tree, the contents grid and the record
 * details shown for a selected row. Helpers read private controls by field name through Ui.Field
 * and drive the tree by raising its protected mouse handlers. Settings live in Settings.json
 * beside the Main assembly, so tests that write it delete it afterwards to keep the next test's
 * starting state fixed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid.Rows;
using HexEditorControl;
using MFTExplorer;
using Xunit;

namespace Tests
{
    public class MainTests
    {
        /// <summary>
        /// Settings.json sits in the same folder as the Main assembly, and the tests write, read
        /// and delete it there.
        /// </summary>
        private static readonly string SettingsPath = Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "Settings.json");
        /// <summary>
        /// The test $MFT is written to a temp file once, when the class is first used, and every
        /// test shares it.
        /// </summary>
        private static readonly string MftPath = TestMft.Write();

        private static Main Open()
        {
            var main = new Main();
            main.Show();
            Ui.Pump();
            return main;
        }

        /// <summary>
        /// LoadMFT returns a task. Ui.Wait pumps messages until it finishes and rethrows any
        /// failure, so the tree is filled before it is handed back.
        /// </summary>
        private static Main Load(out TreeList tree)
        {
            var main = Open();
            Ui.Wait(main.LoadMFT(MftPath));
            tree = Ui.Field<TreeList>(main, "treeMFTs");
            return main;
        }

        private static void Click(TreeList tree, TreeNode node, MouseButtons button)
        {
            // The click lands two pixels inside the node's bounds. Mouse-down is raised before
            // mouse-click, in the order a real click delivers them.
            var args = new MouseEventArgs(button, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
            Ui.Raise(tree, "OnMouseDown", args);
            Ui.Raise(tree, "OnMouseClick", args);
        }

        /// <summary>
        /// The grid's data source is read as a sequence of FileInfoAbstract and copied into a list
        /// in source order.
        /// </summary>
        private static List<FileInfoAbstract> Rows(Main main) => ((IEnumerable<FileInfoAbstract>)Ui.Field<GridControl>(main, "gcContents").DataSource).ToList();

        private static string Caption(Main main, string item) => Ui.Field<BarStaticItem>(main, item).Caption;

        private static object Property(Main main, string row) => Ui.Field<EditorRow>(main, row).Properties.Value;

        private static BarToggleSwitchItem Toggle(Main main) => Ui.Field<BarToggleSwitchItem>(main, "togHideDirsRecursive");

        [Fact]
        public void ShowingMainSetsTheTitleAndTheToggleFromSettings() => Ui.Run(() =>
        {
            // The toggle's value is stored as the string "True", and it must be applied when the
            // window is shown.
            File.WriteAllText(SettingsPath, "{\"togHideDirsRecursive\":\"True\"}");
            try
            {
                using (var main = Open())
                {
                    Assert.Equal("MFT Explorer v" + Application.ProductVersion, main.Text);
                    Assert.True(Toggle(main).Checked);
                }
            }
            finally
            {
                File.Delete(SettingsPath);
            }
        });

        [Fact]
        public void ClosingSavesTheSettingsWhateverTheAnswer() => Ui.Run(() =>
        {
            // Starting without a settings file means that anything found there afterwards was
            // written by closing.
            File.Delete(SettingsPath);
            try
            {
                using (var main = Open())
                {
                    Ui.Item(main, "Hide directories in recursive mode").PerformClick();
                    Ui.Item(main, "The Bezier").PerformClick();
                    // Answering No to the close prompt keeps the window open, yet the settings,
                    // including the chosen skin, must already be in the file.
                    Ui.WhenModal(box => Ui.ClickButton(box, "No"));
                    main.Close();
                    Assert.True(main.Visible);
                    Assert.Contains("The Bezier", File.ReadAllText(SettingsPath));

                    // Exit answered with Yes hides the window.
                    Ui.WhenModal(box => Ui.ClickButton(box, "Yes"));
                    Ui.Item(main, "Exit").PerformClick();
                    Assert.False(main.Visible);
                }

                // The skin is reset before reopening, so the next assertion passes only if the
                // saved settings are loaded again.
                UserLookAndFeel.Default.SkinName = "Basic";
                using (var again = Open())
                {
                    Assert.True(Toggle(again).Checked);
                    Assert.Equal("The Bezier", UserLookAndFeel.Default.SkinName);
                }
            }
            finally
            {
                File.Delete(SettingsPath);
            }
        });

        [Fact]
        public void HelpAboutShowsTheNameAndVersionUntilOk() => Ui.Run(() =>
        {
            using (var main = Open())
            {
                Form about = null;
                string text = null;
                // The answer captures the modal form and its label texts before clicking OK, so
                // the test can check the form's type and that it closed.
                Ui.WhenModal(box =>
                {
                    about = box;
                    text = string.Join("\n", box.Controls.OfType<Label>().Select(l => l.Text));
                    Ui.ClickButton(box, "&OK");
                });
                Ui.Item(main, "About").PerformClick();
                Assert.IsType<About>(about);
                Assert.Contains("MFT Explorer", text);
                Assert.Contains(Application.ProductVersion, text);
                Assert.False(about.Visible);
            }
        });

        [Fact]
        public void LoadingFillsTheTreeAndListsTheRoot() => Ui.Run(() =>
        {
            using (var main = Load(out var tree))
            {
                // The root node is titled with the loaded file path. Docs and Gone get image
                // indexes 0 and 1, and Gone is the directory whose record flags are 2, with the
                // in-use bit clear.
                var root = tree.Nodes[0];
                Assert.Equal(MftPath, root.Text);
                Assert.Equal(new[] { "Docs", "Gone" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { 0, 1 }, root.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
                Assert.Equal("Sub", root.Nodes[0].Nodes[0].Text);
                // The root listing holds the two folders and the file with the 154-character name.
                // All three show the parent path ".".
                Assert.Equal(new[] { "Docs", "Gone", TestMft.LongName }, Rows(main).Select(r => r.Name));
                Assert.Equal(new[] { ".", ".", "." }, Rows(main).Select(r => r.ParentPath));
                // The counts cover the listed rows: two directories and one file.
                Assert.Equal("2", Caption(main, "txtDirCount"));
                Assert.Equal("1", Caption(main, "txtFileCount"));
            }
        });

        [Fact]
        public void LeftClickListsTheFolderWithItsFlags() => Ui.Run(() =>
        {
            using (var main = Load(out var tree))
            {
                // Left-clicking Docs lists only its direct children. The flags match the records
                // TestMft writes: copied.bin's standard information was created after it was last
                // modified, and readme.txt's standard information times are older than its file
                // name creation time.
                Click(tree, tree.Nodes[0].Nodes[0], MouseButtons.Left);
                var rows = Rows(main);
                Assert.Equal(new[] { "copied.bin", "readme.txt", "Sub" }, rows.Select(r => r.Name));
                Assert.Equal(new[] { true, false, false }, rows.Select(r => r.Copied));
                Assert.Equal(new[] { false, true, false }, rows.Select(r => r.Timestomped));
                // The status shows the folder path relative to the root, and the directory count
                // is 1, for Sub.
                Assert.Equal(@".\Docs", Caption(main, "txtStatus"));
                Assert.Equal("1", Caption(main, "txtDirCount"));
            }
        });

        [Fact]
        public void RightClickListsTheSubtreeAndTheToggleHidesItsFolders() => Ui.Run(() =>
        {
            using (var main = Load(out var tree))
            {
                var docs = tree.Nodes[0].Nodes[0];
                // With the toggle off, a right-click lists the whole subtree. Sub's deep.txt
                // appears with its own parent path, and the clicked node gets state image 7.
                Toggle(main).Checked = false;
                Click(tree, docs, MouseButtons.Right);
                Assert.Equal(new[] { "copied.bin", "readme.txt", "deep.txt", "Sub" }, Rows(main).Select(r => r.Name));
                Assert.Equal(@".\Docs\Sub", Rows(main)[2].ParentPath);
                Assert.Equal(7, docs.StateImageIndex);

                // With the toggle on, the recursive listing leaves out directories, so Sub
                // disappears and the directory count is 0.
                Toggle(main).Checked = true;
                Click(tree, docs, MouseButtons.Right);
                Assert.Equal(new[] { "copied.bin", "readme.txt", "deep.txt" }, Rows(main).Select(r => r.Name));
                Assert.Equal("0", Caption(main, "txtDirCount"));

                // Left-clicking another node must reset Docs' state image to -1. Gone lists the
                // deleted lost.txt.
                Click(tree, tree.Nodes[0].Nodes[1], MouseButtons.Left);
                Assert.Equal(-1, docs.StateImageIndex);
                Assert.Equal(new[] { "lost.txt" }, Rows(main).Select(r => r.Name));
            }
        });

        [Fact]
        public void SelectingARowShowsItsRecord() => Ui.Run(() =>
        {
            using (var main = Load(out var tree))
            {
                var grid = Ui.Field<GridControl>(main, "gcContents");
                Click(tree, tree.Nodes[0].Nodes[0], MouseButtons.Left);
                // Row 1 of the Docs listing is readme.txt, record 17. Besides the unnamed data
                // attribute it has one named "secret", hence the ADS flag.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Ui.Pump();
                Assert.Equal(new object[] { false, false, true, true }, new[] { "rowIsDeleted", "rowIsDirectory", "rowHasADS", "rowTimestomped" }.Select(r => Property(main, r)));
                Assert.Contains("readme.txt", Ui.Field<MemoEdit>(main, "txtOverview").Text);
                // The hex viewer holds the record's 1024 bytes exactly as they sit in the file at
                // 17 × 1024. That means the update sequence number still occupies each sector's
                // last two bytes.
                Assert.Equal(File.ReadAllBytes(MftPath).Skip(17 * 1024).Take(1024), Ui.Field<HexViewer>(main, "hexViewer1").RawBytes);

                // lost.txt in Gone has record flags 0 and must show as deleted, not a directory
                // and without an ADS.
                Click(tree, tree.Nodes[0].Nodes[1], MouseButtons.Left);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Pump();
                Assert.Equal(new object[] { true, false, false }, new[] { "rowIsDeleted", "rowIsDirectory", "rowHasADS" }.Select(r => Property(main, r)));
            }
        });
    }
}
