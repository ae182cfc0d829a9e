/*
 * Loads an NTFS master file table on a background task, then builds a tree of directories from it
 * and lists each selected directory's entries in a grid, with flags, text and raw record bytes for
 * the focused item. LoadMFT fills _mft and _mftPath, which every later lookup, DisplayFiles,
 * GetDirContents and GetFileRecordBytes, relies on, so nothing in the tree or grid works before a
 * table is loaded. Records are found by a zero-padded hex key, searched first among in-use records
 * and then among free ones. Settings.json beside the executable holds the toggle state and skin
 * between runs.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ServiceStack;

// ReSharper disable UseObjectOrCollectionInitializer

namespace MFTExplorer
{
    public partial class Main : XtraForm
    {
        /// <summary>
        /// Set only by LoadMFT; every lookup in the tree, grid and hex view reads records from it.
        /// </summary>
        private MFT.Mft _mft;

        /// <summary>
        /// Path of the loaded table file, reopened by GetFileRecordBytes each time raw record bytes
        /// are shown.
        /// </summary>
        private string _mftPath;
        /// <summary>
        /// Tree node whose state image marks the last recursive listing, so the marker can be
        /// cleared on the next click.
        /// </summary>
        private TreeListNode _lastSelectedNode;
        /// <summary>
        /// Shared grid source: DisplayFiles clears it and GetDirContents appends to it, so one
        /// listing replaces the previous one.
        /// </summary>
        private BindingList<FileInfoAbstract> _fileList;

        /// <summary>
        /// Seven fractional digits show full 100-nanosecond tick precision in date columns.
        /// </summary>
        private readonly string _datetimeFormat = "yyyy-MM-dd HH:mm:ss.fffffff";
        /// <summary>
        /// Settings.json is read from and written to the directory holding the running assembly.
        /// </summary>
        private string _settingsDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Created in Main_Load, so it is null until the form has loaded.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static Settings Settings { get; private set; }

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A stored toggle value that bool.Parse cannot read as true or false throws here, so
        /// Settings.json must hold one of those words.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            Text = $@"MFT Explorer v{Application.ProductVersion}";
            _fileList = new BindingList<FileInfoAbstract>();

            Settings = new Settings(Path.Combine(_settingsDirectory, "Settings.json"));

            togHideDirsRecursive.Checked = bool.Parse(Settings.GetSetting("togHideDirsRecursive", "false"));
            UserLookAndFeel.Default.SkinName = Settings.GetSetting("SkinName", "Office 2019 Colorful");

            SetupHandlers();
        }

        /// <summary>
        /// Wires every menu, tree, grid and closing handler once, after settings are loaded.
        /// </summary>
        private void SetupHandlers()
        {
            btnAbout.ItemClick += (ss, ee) =>
            {
                var a = new About();
                a.ShowDialog();
            };

            // Right-click lists the clicked directory and all its subdirectories; left-click lists
            // only the directory the tree has focused.
            treeMFTs.MouseClick += (ss, ee) =>
            {
                var hitInfo = treeMFTs.CalcHitInfo(ee.Location);

                var node = hitInfo.Node;
                // Clicks on the tree's auto-filter row carry no file record and are ignored.
                if (hitInfo.Node is TreeListAutoFilterNode)
                {
                    return;
                }


                if (node == null)
                {
                    return;
                }

                if (ee.Button == MouseButtons.Right)
                {
                    if (_lastSelectedNode != null)
                    {
                        _lastSelectedNode.StateImageIndex = -1;
                    }

                    // Index 7 of the shared image collection marks the node whose recursive
                    // listing is showing.
                    node.StateImageIndex = 7;


                    treeMFTs.FocusedNode = node;
                    treeMFTs.FocusedNode.ExpandAll();


                    DisplayFiles((MFT.FileRecord)node.Tag, true);

                    _lastSelectedNode = node;
                    gvMain.FocusInvalidRow();

                    return;
                }

                if (_lastSelectedNode != null)
                {
                    _lastSelectedNode.StateImageIndex = -1;
                    _lastSelectedNode = null;

                    if (treeMFTs.FocusedNode == null)
                    {
                        return;
                    }
                }


                // Uses the tree's focused node rather than the hit node, so the listing follows
                // whatever the tree focused on the click.
                DisplayFiles((MFT.FileRecord)treeMFTs.FocusedNode.Tag, false);

                gvMain.FocusInvalidRow();
            };

            btnLoadMFT.ItemClick += async (ss, ee) =>
            {
                using (var ofd = new OpenFileDialog())
                {
                    ofd.InitialDirectory = @"D:\Egnyte\Private\analyst\MFTs\XWFNTFSImage";
                    ofd.ValidateNames = false;
                    ofd.Multiselect = false;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        await LoadMFT(ofd.FileName);
                    }
                }
            };

            // Shows the flags, text dump and raw bytes of the focused grid row's record.
            gvMain.SelectionChanged += (ss, ee) =>
            {
                var selectedFile = (FileInfoAbstract)gvMain.GetFocusedRow();
                if (selectedFile == null)
                {
                    return;
                }

                // SingleOrDefault on these key-value pairs yields a default pair with a null Value
                // when the key is absent, which is what triggers the fallback search of free
                // records.
                var fileFileRecord = _mft.FileRecords.SingleOrDefault(t => t.Key == selectedFile.FileRecordKey);
                if (fileFileRecord.Value == null)
                {
                    fileFileRecord = _mft.FreeFileRecords.SingleOrDefault(t => t.Key == selectedFile.FileRecordKey);
                }

                var ads = fileFileRecord.Value.GetAlternateDataStreams();

                ResetProperties();
                rowIsDeleted.Properties.Value = fileFileRecord.Value.IsDeleted();
                rowIsDirectory.Properties.Value = fileFileRecord.Value.IsDirectory();
                rowHasADS.Properties.Value = ads.Any();
                rowTimestomped.Properties.Value = selectedFile.Timestomped;
                rowCopied.Properties.Value = selectedFile.Copied;

                txtOverview.Text = fileFileRecord.ToString();
                hexViewer1.UpdateRawBytes(GetFileRecordBytes(fileFileRecord.Value.EntryNumber), 0, 0);
            };

            btnExit.ItemClick += (ss, ee) => { Close(); };

            // The settings are stored and saved whether the user confirms or cancels the exit.
            Closing += (ss, ee) =>
            {
                var res = XtraMessageBox.Show("Are you sure you want to exit?", "Please confirm", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.No)
                {
                    ee.Cancel = true;
                }

                Settings.SetSetting("togHideDirsRecursive", togHideDirsRecursive.Checked.ToString());
                Settings.SetSetting("SkinName", UserLookAndFeel.Default.ActiveSkinName);

                // Re-applies the skin from the value just stored, so the active skin and the saved
                // one agree.
                UserLookAndFeel.Default.SkinName = Settings.GetSetting("SkinName", "Office 2019 Colorful");
                Settings.SaveSettings();
            };
        }

        /// <summary>
        /// Reads one fixed 1024-byte record straight from the table file: entry 5 starts at byte 5
        /// × 1024 = 5120. Reading near the end of the file returns fewer bytes.
        /// </summary>
        private byte[] GetFileRecordBytes(uint entryNumber)
        {
            using (var br = new BinaryReader(new FileStream(_mftPath, FileMode.Open, FileAccess.Read)))
            {
                var recordOffset = entryNumber * 1024;
                br.BaseStream.Seek(recordOffset, SeekOrigin.Begin);
                return br.ReadBytes(1024);
            }
        }

        /// <summary>
        /// Appends one grid row per non-DOS file name of each child of record, descending into
        /// subdirectories when recursive is set. No awaited call here yields, so the whole walk
        /// runs on the UI thread before returning.
        /// </summary>
        private async Task GetDirContents(MFT.FileRecord record, bool recursive)
        {
            var kids = _mft.GetDirectoryContents(record.GetKey());

            foreach (var kid in kids)
            {
                // Directory contents give keys that must be turned into the padded hex form before
                // they match the record dictionaries.
                var subKey = ExpandKey(kid.Key);
                var fileFileRecord = _mft.FileRecords.SingleOrDefault(t => t.Key == subKey);
                if (fileFileRecord.Value == null)
                {
                    fileFileRecord = _mft.FreeFileRecords.SingleOrDefault(t => t.Key == subKey);
                }

                // In recursive mode a subdirectory's contents are added before the subdirectory's
                // own rows.
                if (fileFileRecord.Value.IsDirectory() & recursive)
                {
                    await GetDirContents(fileFileRecord.Value, true);
                }

                // Sorting by name type and skipping DOS names leaves the other file names of a
                // record as rows, so a file with both a long and a short name appears once for the
                // long one.
                var sorted = fileFileRecord.Value.Attributes.Where(t => t.AttributeType == MFT.Attributes.AttributeType.FileName)
                    .OrderBy(t => ((MFT.Attributes.FileName)t).FileInfo.NameType);

                foreach (MFT.Attributes.FileName fileNameAttribute in sorted)
                {
                    if (fileNameAttribute.FileInfo.NameType == MFT.Attributes.NameTypes.Dos)
                    {
                        continue;
                    }

                    var info = new FileInfoAbstract();

                    // ParentPath is the path of the directory being listed at this level, which in
                    // recursive mode is the nested subdirectory.
                    info.ParentPath = _mft.GetFullParentPath(record.GetKey());
                    info.FileRecordKey = fileFileRecord.Key;
                    info.EntryNumber = fileFileRecord.Value.EntryNumber;
                    info.Name = fileNameAttribute.FileInfo.FileName;

                    info.IsDeleted = fileFileRecord.Value.IsDeleted();
                    info.IsDir = fileFileRecord.Value.IsDirectory();

                    if (info.IsDir)
                    {
                        if (info.IsDeleted)
                        {
                            // Image indexes 0 to 3 pick the icon by the pair of directory and
                            // deleted flags.
                            info.ImageIcon = imageCollection1.Images[1];
                        }
                        else
                        {
                            info.ImageIcon = imageCollection1.Images[0];
                        }
                    }
                    else
                    {
                        if (info.IsDeleted)
                        {
                            info.ImageIcon = imageCollection1.Images[3];
                        }
                        else
                        {
                            info.ImageIcon = imageCollection1.Images[2];
                        }
                    }

                    var std = (MFT.Attributes.StandardInfo)fileFileRecord.Value.Attributes.SingleOrDefault(t =>
                        t.AttributeType == MFT.Attributes.AttributeType.StandardInformation);

                    if (std != null)
                    {
                        // Copied is set when the standard-information content-modified time is
                        // earlier than its creation time.
                        info.Copied = std.ContentModifiedOn < std.CreatedOn;

                        info.SI_CreatedOn = std.CreatedOn?.UtcDateTime;
                        info.SI_ModifiedOn = std.ContentModifiedOn?.UtcDateTime;
                        info.SI_RecordChanged = std.RecordModifiedOn?.UtcDateTime;
                        info.SI_LastAccessed = std.LastAccessedOn?.UtcDateTime;

                        // With standard information present, a file-name timestamp is only filled
                        // when it differs from the matching standard-information one, so equal
                        // pairs leave the FN columns empty.
                        if (fileNameAttribute.FileInfo.CreatedOn != std.CreatedOn)
                        {
                            info.FN_CreatedOn = fileNameAttribute.FileInfo.CreatedOn?.UtcDateTime;
                        }

                        if (fileNameAttribute.FileInfo.ContentModifiedOn !=
                            std.ContentModifiedOn)
                        {
                            info.FN_ModifiedOn = fileNameAttribute.FileInfo.ContentModifiedOn?.UtcDateTime;
                        }

                        if (fileNameAttribute.FileInfo.RecordModifiedOn !=
                            std.RecordModifiedOn)
                        {
                            info.FN_RecordChanged =
                                fileNameAttribute.FileInfo.RecordModifiedOn?.UtcDateTime;
                        }

                        if (fileNameAttribute.FileInfo.LastAccessedOn !=
                            std.LastAccessedOn)
                        {
                            info.FN_LastAccessed = fileNameAttribute.FileInfo.LastAccessedOn?.UtcDateTime;
                        }
                    }
                    else
                    {
                        info.FN_CreatedOn = fileNameAttribute.FileInfo.CreatedOn?.UtcDateTime;
                        info.FN_ModifiedOn = fileNameAttribute.FileInfo.ContentModifiedOn?.UtcDateTime;
                        info.FN_RecordChanged = fileNameAttribute.FileInfo.RecordModifiedOn?.UtcDateTime;
                        info.FN_LastAccessed = fileNameAttribute.FileInfo.LastAccessedOn?.UtcDateTime;
                    }

                    // Timestomped is set when the standard-information creation time is earlier
                    // than a differing file-name creation time; with no standard information
                    // SI_CreatedOn is null, the comparison is false and the flag stays off.
                    if (info.FN_CreatedOn != null)
                    {
                        if (info.SI_CreatedOn?.Ticks < info.FN_CreatedOn?.Ticks)
                        {
                            info.Timestomped = true;
                        }
                    }

                    // Directory rows are dropped only in recursive mode with the hide toggle on; a
                    // plain listing always includes them.
                    if (info.IsDir)
                    {
                        if (!recursive || !togHideDirsRecursive.Checked)
                        {
                            _fileList.Add(info);
                        }
                    }
                    else
                    {
                        _fileList.Add(info);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid for one directory, updates the status counts and shows that
        /// directory's own record in the side panels. Called from LoadMFT while its wait form is
        /// open, this method does not open a second one and closes it at its end.
        /// </summary>
        private async void DisplayFiles(MFT.FileRecord record, bool recursive)
        {
            if (record == null)
            {
                return;
            }

            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }

            _fileList.Clear();

            txtDirCount.Caption = string.Empty;
            txtFileCount.Caption = string.Empty;

            ResetProperties();
            // Lets the wait form and cleared captions paint before the listing is built.
            Application.DoEvents();

            // Batches grid updates while the list is filled and columns adjusted, avoiding a
            // redraw per added row.
            gvMain.BeginDataUpdate();

            var dirFileRecord = _mft.FileRecords.SingleOrDefault(t => t.Key == record.GetKey());
            if (dirFileRecord.Value == null)
            {
                dirFileRecord = _mft.FreeFileRecords.SingleOrDefault(t => t.Key == record.GetKey());
            }

            // The status bar shows the directory's full path, or nothing when no path is returned.
            txtStatus.Caption = _mft.GetFullParentPath(dirFileRecord.Key) ?? "";

            await GetDirContents(dirFileRecord.Value, recursive);

            rowIsDeleted.Properties.Value = dirFileRecord.Value.IsDeleted();
            rowIsDirectory.Properties.Value = dirFileRecord.Value.IsDirectory();

            txtOverview.Text = dirFileRecord.ToString();
            hexViewer1.UpdateRawBytes(GetFileRecordBytes(dirFileRecord.Value.EntryNumber), 0, 0);

            // File count is total rows minus directory rows, so 12 rows with 3 directories show 3
            // and 9.
            var dirCount = _fileList.Count(t => t.IsDir);

            txtDirCount.Caption = $@"{dirCount:N0}";
            txtFileCount.Caption = $@"{_fileList.Count - dirCount:N0}";

            gcContents.DataSource = _fileList;

            // Key and entry number are kept on each row for record lookup but hidden from the grid
            // and its column chooser.
            gvMain.Columns["FileRecordKey"].Visible = false;
            gvMain.Columns["FileRecordKey"].OptionsColumn.ShowInCustomizationForm = false;
            gvMain.Columns["EntryNumber"].Visible = false;
            gvMain.Columns["EntryNumber"].OptionsColumn.ShowInCustomizationForm = false;

            gvMain.EndDataUpdate();

            gvMain.BestFitColumns();

            gvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvMain.OptionsView.ShowAutoFilterRow = true;
            gvMain.OptionsBehavior.AllowIncrementalSearch = true;
            gvMain.OptionsMenu.ShowConditionalFormattingItem = true;
            gvMain.OptionsSelection.MultiSelect = true;
            gvMain.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            gvMain.OptionsBehavior.Editable = false;
            gvMain.OptionsBehavior.ReadOnly = true;
            gvMain.OptionsFilter.UseNewCustomFilterDialog = true;
            gvMain.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.Button;
            gvMain.OptionsFilter.DefaultFilterEditorView = FilterEditorViewMode.VisualAndText;
            gvMain.OptionsFind.AllowFindPanel = true;
            gvMain.OptionsFind.ShowClearButton = true;
            gvMain.OptionsFind.ShowCloseButton = false;
            gvMain.OptionsFind.ShowSearchNavButtons = true;
            gvMain.OptionsFind.FindDelay = 1250;
            gvMain.OptionsView.ColumnAutoWidth = false;
            gvMain.OptionsView.RowAutoHeight = true;
            gvMain.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraGrid.Columns.ColumnFilterPopupMode.Excel;

            // Plain and nullable DateTime columns get the shared format; the nullable check looks
            // at the generic type's name and then its underlying type.
            foreach (GridColumn gridColumn in gvMain.Columns)
            {
                gridColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;

                if (gridColumn.ColumnType.Name == "DateTime")
                {
                    gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    gridColumn.DisplayFormat.FormatString = _datetimeFormat;
                }
                else if (gridColumn.ColumnType.Name == "Nullable`1")
                {
                    var columnType = Nullable.GetUnderlyingType(gridColumn.ColumnType);
                    if (columnType?.Name == "DateTime")
                    {
                        gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        gridColumn.DisplayFormat.FormatString = _datetimeFormat;
                    }
                }
            }

            gvMain.FocusInvalidRow();

            if (splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Clears all five flag rows so a new selection never shows flags left over from the last
        /// one.
        /// </summary>
        private void ResetProperties()
        {
            rowIsDeleted.Properties.Value = false;
            rowIsDirectory.Properties.Value = false;
            rowCopied.Properties.Value = false;
            rowHasADS.Properties.Value = false;
            rowTimestomped.Properties.Value = false;
        }

        /// <summary>
        /// Clears every view, parses the file on a worker thread, then builds the directory tree
        /// from the root record and lists the root. Parse failures propagate out of the await with
        /// the wait form still open.
        /// </summary>
        public async Task LoadMFT(string file)
        {
            splashScreenManager1.ShowWaitForm();

            _mftPath = file;

            treeMFTs.BeginUnboundLoad();
            treeMFTs.ClearNodes();

            txtDirCount.Caption = string.Empty;
            txtFileCount.Caption = string.Empty;

            ResetProperties();
            _fileList.Clear();
            hexViewer1.UpdateRawBytes(new byte[0], 0, 0);
            txtOverview.Text = string.Empty;
            Application.DoEvents();

            // Only the parse runs off the UI thread; all control updates after it run back on the
            // form's thread.
            await Task.Run(() => { _mft = MFT.MftFile.Load(file); });

            TreeListNode rootNode = treeMFTs.AppendNode(null, null);
            rootNode.Visible = false;

            gcContents.DataSource = null;

            rootNode.SetValue("Name", file);
            rootNode.Expanded = true;
            rootNode.Visible = true;

            treeMFTs.EndUnboundLoad();

            // Key 00000005-00000005 is entry 5 with sequence 5, the NTFS root directory record, in
            // the form ExpandKey produces; Single throws if the table lacks it.
            var rootDir = _mft.FileRecords.Single(t => t.Key == "00000005-00000005");

            rootNode.Tag = rootDir.Value;

            await LoadDirectoryContents(rootDir.Value, rootNode);

            // Not awaited, as DisplayFiles returns void; its wait-form handling closes the form
            // opened above.
            DisplayFiles(rootDir.Value, false);

            rootNode.Expand();

            if (splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.CloseWaitForm();
            }
        }

        /// <summary>
        /// Depth-first builds a tree node for every subdirectory beneath fileRecord, storing each
        /// record in the node's Tag for later clicks.
        /// </summary>
        private async Task LoadDirectoryContents(MFT.FileRecord fileRecord, TreeListNode parent)
        {
            var kids = _mft.GetDirectoryContents(fileRecord.GetKey()).Where(t => t.IsDirectory);

            foreach (var kid in kids)
            {
                var node = treeMFTs.AppendNode(null, parent);
                node.SetValue("Name", kid.FileName);

                var key = ExpandKey(kid.Key);
                var subDir = _mft.FileRecords.SingleOrDefault(t => t.Key == key);
                if (subDir.Value == null)
                {
                    subDir = _mft.FreeFileRecords.SingleOrDefault(t => t.Key == key);
                }

                node.Tag = subDir.Value;
                if (subDir.Value.IsDeleted())
                {
                    // Deleted directories use image 1, others image 0, for both normal and
                    // selected states.
                    node.ImageIndex = 1;
                    node.SelectImageIndex = 1;
                }
                else
                {
                    node.ImageIndex = 0;
                    node.SelectImageIndex = 0;
                }

                await LoadDirectoryContents(subDir.Value, node);
            }
        }

        /// <summary>
        /// Reads each dash-separated part as a decimal integer and writes it as eight uppercase hex
        /// digits: "16-1" becomes "00000010-00000001". A key without a dash or with non-numeric
        /// parts makes indexing or int.Parse throw.
        /// </summary>
        public static string ExpandKey(string key)
        {
            var parts = key.Split('-');

            var entry = int.Parse(parts[0]);
            var seqNum = int.Parse(parts[1]);

            return $"{entry:X8}-{seqNum:X8}";
        }
    }
}
