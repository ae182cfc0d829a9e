namespace MFTExplorer
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnLoadMFT = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.togHideDirsRecursive = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.txtStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.txtDirCount = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.txtFileCount = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeMFTs = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.vgProperties = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.Properties = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowCopied = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowHasADS = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowIsDeleted = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowIsDirectory = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowTimestomped = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcContents = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tcDetails = new DevExpress.XtraTab.XtraTabControl();
            this.tpOverview = new DevExpress.XtraTab.XtraTabPage();
            this.txtOverview = new DevExpress.XtraEditors.MemoEdit();
            this.tpDetails = new DevExpress.XtraTab.XtraTabPage();
            this.hexViewer1 = new HexEditorControl.HexViewer();
            this.hexViewer1.UpdateRawBytes(new byte[0], 0, 0);
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::MFTExplorer.WaitForm1), true, true);
            this.skinBarSubItem1 = new DevExpress.XtraBars.SkinBarSubItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeMFTs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcContents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDetails)).BeginInit();
            this.tcDetails.SuspendLayout();
            this.tpOverview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOverview.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barSubItem2,
            this.btnAbout,
            this.btnExit,
            this.btnLoadMFT,
            this.barStaticItem1,
            this.txtStatus,
            this.barStaticItem2,
            this.txtDirCount,
            this.txtFileCount,
            this.barStaticItem4,
            this.barSubItem3,
            this.togHideDirsRecursive,
            this.skinBarSubItem1});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 15;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "File";
            this.barSubItem1.Id = 0;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLoadMFT),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExit)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnLoadMFT
            // 
            this.btnLoadMFT.Caption = "Load MFT";
            this.btnLoadMFT.Id = 4;
            this.btnLoadMFT.ImageOptions.ImageIndex = 6;
            this.btnLoadMFT.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.btnLoadMFT.Name = "btnLoadMFT";
            // 
            // btnExit
            // 
            this.btnExit.Caption = "Exit";
            this.btnExit.Id = 3;
            this.btnExit.ImageOptions.ImageIndex = 4;
            this.btnExit.Name = "btnExit";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Tools";
            this.barSubItem3.Id = 12;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.togHideDirsRecursive),
            new DevExpress.XtraBars.LinkPersistInfo(this.skinBarSubItem1)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // togHideDirsRecursive
            // 
            this.togHideDirsRecursive.Caption = "Hide directories in recursive mode";
            this.togHideDirsRecursive.Id = 13;
            this.togHideDirsRecursive.ImageOptions.ImageIndex = 8;
            this.togHideDirsRecursive.Name = "togHideDirsRecursive";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Help";
            this.barSubItem2.Id = 1;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAbout)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "About";
            this.btnAbout.Id = 2;
            this.btnAbout.ImageOptions.ImageIndex = 5;
            this.btnAbout.Name = "btnAbout";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtDirCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.txtFileCount)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.DrawSizeGrip = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Selected directory";
            this.barStaticItem1.Id = 5;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // txtStatus
            // 
            this.txtStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.txtStatus.Caption = "NA";
            this.txtStatus.Id = 6;
            this.txtStatus.Name = "txtStatus";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "Directories";
            this.barStaticItem2.Id = 7;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // txtDirCount
            // 
            this.txtDirCount.Caption = "NA";
            this.txtDirCount.Id = 8;
            this.txtDirCount.Name = "txtDirCount";
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Caption = "Files";
            this.barStaticItem4.Id = 11;
            this.barStaticItem4.Name = "barStaticItem4";
            // 
            // txtFileCount
            // 
            this.txtFileCount.Caption = "NA";
            this.txtFileCount.Id = 10;
            this.txtFileCount.Name = "txtFileCount";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1215, 23);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 587);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1215, 21);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 23);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 564);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1215, 23);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 564);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "open_16x16.png");
            this.imageCollection1.Images.SetKeyName(1, "removepivotfield_16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "new_16x16.png");
            this.imageCollection1.Images.SetKeyName(3, "deletelist_16x16.png");
            this.imageCollection1.Images.SetKeyName(4, "close_16x16.png");
            this.imageCollection1.Images.SetKeyName(5, "info_16x16.png");
            this.imageCollection1.Images.SetKeyName(6, "loadtheme_16x16.png");
            this.imageCollection1.Images.SetKeyName(7, "drilldown_16x16.png");
            this.imageCollection1.Images.SetKeyName(8, "hide_16x16.png");
            this.imageCollection1.Images.SetKeyName(9, "palette_16x16.png");
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 23);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl1.Panel1.MinSize = 255;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.True;
            this.splitContainerControl1.Size = new System.Drawing.Size(1215, 564);
            this.splitContainerControl1.SplitterPosition = 252;
            this.splitContainerControl1.TabIndex = 4;
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.treeMFTs);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.Controls.Add(this.vgProperties);
            this.splitContainerControl3.Panel2.MinSize = 115;
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.True;
            this.splitContainerControl3.Size = new System.Drawing.Size(255, 564);
            this.splitContainerControl3.SplitterPosition = 439;
            this.splitContainerControl3.TabIndex = 1;
            // 
            // treeMFTs
            // 
            this.treeMFTs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
            this.treeMFTs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMFTs.Location = new System.Drawing.Point(0, 0);
            this.treeMFTs.Name = "treeMFTs";
            this.treeMFTs.OptionsBehavior.Editable = false;
            this.treeMFTs.OptionsBehavior.ReadOnly = true;
            this.treeMFTs.OptionsFilter.ColumnFilterPopupMode = DevExpress.XtraTreeList.ColumnFilterPopupMode.Excel;
            this.treeMFTs.OptionsFilter.DefaultFilterEditorView = DevExpress.XtraEditors.FilterEditorViewMode.VisualAndText;
            this.treeMFTs.OptionsFilter.ExpandNodesOnFiltering = true;
            this.treeMFTs.OptionsFind.AllowIncrementalSearch = true;
            this.treeMFTs.OptionsFind.Condition = DevExpress.Data.Filtering.FilterCondition.Contains;
            this.treeMFTs.SelectImageList = this.imageCollection1;
            this.treeMFTs.Size = new System.Drawing.Size(255, 439);
            this.treeMFTs.StateImageList = this.imageCollection1;
            this.treeMFTs.TabIndex = 1;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // vgProperties
            // 
            this.vgProperties.Cursor = System.Windows.Forms.Cursors.Default;
            this.vgProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vgProperties.Location = new System.Drawing.Point(0, 0);
            this.vgProperties.Name = "vgProperties";
            this.vgProperties.OptionsBehavior.Editable = false;
            this.vgProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.vgProperties.RowHeaderWidth = 147;
            this.vgProperties.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.Properties,
            this.rowCopied,
            this.rowHasADS,
            this.rowIsDeleted,
            this.rowIsDirectory,
            this.rowTimestomped});
            this.vgProperties.Size = new System.Drawing.Size(255, 115);
            this.vgProperties.TabIndex = 0;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // Properties
            // 
            this.Properties.Name = "Properties";
            this.Properties.Properties.Caption = "Properties";
            // 
            // rowCopied
            // 
            this.rowCopied.Name = "rowCopied";
            this.rowCopied.Properties.Caption = "Copied";
            this.rowCopied.Properties.RowEdit = this.repositoryItemCheckEdit1;
            this.rowCopied.Properties.Value = false;
            // 
            // rowHasADS
            // 
            this.rowHasADS.Name = "rowHasADS";
            this.rowHasADS.Properties.Caption = "Has ADS";
            this.rowHasADS.Properties.RowEdit = this.repositoryItemCheckEdit1;
            this.rowHasADS.Properties.Value = false;
            // 
            // rowIsDeleted
            // 
            this.rowIsDeleted.Name = "rowIsDeleted";
            this.rowIsDeleted.Properties.Caption = "Is deleted";
            this.rowIsDeleted.Properties.RowEdit = this.repositoryItemCheckEdit1;
            this.rowIsDeleted.Properties.Value = false;
            // 
            // rowIsDirectory
            // 
            this.rowIsDirectory.Name = "rowIsDirectory";
            this.rowIsDirectory.Properties.Caption = "Is directory";
            this.rowIsDirectory.Properties.RowEdit = this.repositoryItemCheckEdit1;
            this.rowIsDirectory.Properties.Value = false;
            // 
            // rowTimestomped
            // 
            this.rowTimestomped.Name = "rowTimestomped";
            this.rowTimestomped.Properties.Caption = "Possible Timestomped";
            this.rowTimestomped.Properties.RowEdit = this.repositoryItemCheckEdit1;
            this.rowTimestomped.Properties.Value = false;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.gcContents);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.tcDetails);
            this.splitContainerControl2.Panel2.Controls.Add(this.hexViewer1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.ShowSplitGlyph = DevExpress.Utils.DefaultBoolean.True;
            this.splitContainerControl2.Size = new System.Drawing.Size(950, 564);
            this.splitContainerControl2.SplitterPosition = 285;
            this.splitContainerControl2.TabIndex = 0;
            // 
            // gcContents
            // 
            this.gcContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcContents.Location = new System.Drawing.Point(0, 0);
            this.gcContents.MainView = this.gvMain;
            this.gcContents.MenuManager = this.barManager1;
            this.gcContents.Name = "gcContents";
            this.gcContents.Size = new System.Drawing.Size(950, 285);
            this.gcContents.TabIndex = 0;
            this.gcContents.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.GridControl = this.gcContents;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvMain.OptionsBehavior.Editable = false;
            this.gvMain.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvMain.OptionsBehavior.ReadOnly = true;
            this.gvMain.OptionsSelection.MultiSelect = true;
            this.gvMain.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            // 
            // tcDetails
            // 
            this.tcDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcDetails.Location = new System.Drawing.Point(655, 0);
            this.tcDetails.Name = "tcDetails";
            this.tcDetails.SelectedTabPage = this.tpOverview;
            this.tcDetails.Size = new System.Drawing.Size(295, 266);
            this.tcDetails.TabIndex = 1;
            this.tcDetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpOverview,
            this.tpDetails});
            // 
            // tpOverview
            // 
            this.tpOverview.Controls.Add(this.txtOverview);
            this.tpOverview.Name = "tpOverview";
            this.tpOverview.Size = new System.Drawing.Size(293, 243);
            this.tpOverview.Text = "Overview";
            // 
            // txtOverview
            // 
            this.txtOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOverview.Location = new System.Drawing.Point(0, 0);
            this.txtOverview.MenuManager = this.barManager1;
            this.txtOverview.Name = "txtOverview";
            this.txtOverview.Properties.ReadOnly = true;
            this.txtOverview.Size = new System.Drawing.Size(293, 243);
            this.txtOverview.TabIndex = 0;
            // 
            // tpDetails
            // 
            this.tpDetails.Name = "tpDetails";
            this.tpDetails.Size = new System.Drawing.Size(293, 243);
            this.tpDetails.Text = "Details";
            // 
            // hexViewer1
            // 
            this.hexViewer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.hexViewer1.Location = new System.Drawing.Point(0, 0);
            this.hexViewer1.Name = "hexViewer1";
            this.hexViewer1.Size = new System.Drawing.Size(649, 269);
            this.hexViewer1.TabIndex = 0;
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // skinBarSubItem1
            // 
            this.skinBarSubItem1.Caption = "Skins";
            this.skinBarSubItem1.Id = 14;
            this.skinBarSubItem1.ImageOptions.ImageIndex = 9;
            this.skinBarSubItem1.Name = "skinBarSubItem1";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1215, 608);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MFT Explorer vx.x.x.x";
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeMFTs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcContents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDetails)).EndInit();
            this.tcDetails.ResumeLayout(false);
            this.tpOverview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOverview.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnLoadMFT;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gcContents;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem txtStatus;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraTreeList.TreeList treeMFTs;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraVerticalGrid.VGridControl vgProperties;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow Properties;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCopied;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowHasADS;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowIsDeleted;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowIsDirectory;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowTimestomped;
        private HexEditorControl.HexViewer hexViewer1;
        private DevExpress.XtraTab.XtraTabControl tcDetails;
        private DevExpress.XtraTab.XtraTabPage tpOverview;
        private DevExpress.XtraTab.XtraTabPage tpDetails;
        private DevExpress.XtraEditors.MemoEdit txtOverview;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem txtDirCount;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem txtFileCount;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarToggleSwitchItem togHideDirsRecursive;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraBars.SkinBarSubItem skinBarSubItem1;
    }
}
