/*
 * Displays a byte array read-only in a HexBox, with a status bar showing the caret offset and
 * selection length, and a context menu that copies the selection as Windows-1252 text, UTF-16 text
 * or dash-separated hex, or exports the whole buffer. Callers supply data through UpdateRawBytes,
 * which replaces the HexBox byte provider and sets the starting selection. A single static
 * DataInterpreter form is shared by every HexViewer instance. Each viewer sends it its buffer and
 * current selection start when the mouse enters, when the caret moves, after a goto and when the
 * status-bar button opens it. Double-clicking the offset caption jumps to a decimal or 0x-prefixed
 * hex offset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Be.Windows.Forms;
using System.IO;
using System.Globalization;
using DevExpress.Utils;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace HexEditorControl
{
    public class HexViewer : XtraUserControl
    {
        /// <summary>
        /// Static, so setting it moves the shared interpreter for every viewer at once; the value
        /// is also reapplied each time the interpreter button opens the form.
        /// </summary>
        public static int DataInterpreterLocationX
        {
            get => _dataInterpreterLocationX;
            set
            {
                _dataInterpreterLocationX = value;
                DataInterpreterForm.LocationX = _dataInterpreterLocationX;
            }
        }

        public static int DataInterpreterLocationY
        {
            get => _dataInterpreterLocationY;
            set
            {
                _dataInterpreterLocationY = value;
                DataInterpreterForm.LocationY = _dataInterpreterLocationY;
            }
        }

        public static bool DataInterpreterAlwaysOnTop
        {
            get => _dataInterpreterAlwaysOnTop;
            set
            {
                _dataInterpreterAlwaysOnTop = value;
                DataInterpreterForm.AlwaysOnTop = _dataInterpreterAlwaysOnTop;
            }
        }

        /// <summary>
        /// Built once by the static initializer and reused by every viewer, so it shows whichever
        /// viewer last pushed bytes or an offset to it.
        /// </summary>
        private static readonly DataInterpreter DataInterpreterForm = new DataInterpreter();

        /// <summary>
        /// Null until UpdateRawBytes is called, or after it is called with null; the copy handlers
        /// index into this array using the HexBox selection.
        /// </summary>
        public byte[] RawBytes { get; private set; }
        private static int _dataInterpreterLocationX;
        private static int _dataInterpreterLocationY;
        private static bool _dataInterpreterAlwaysOnTop;

        public HexViewer()
        {
            // Must run first, because every handler below attaches to controls and bar items that
            // it creates.
            this.InitializeComponent();

            this.hexBox.ColumnInfoVisible = true;
            this.hexBox.LineInfoVisible = true;
            this.hexBox.ReadOnly = true;
            this.hexBox.StringViewVisible = true;
            this.hexBox.VScrollBarVisible = true;

            // With several viewers open, hovering over one points the shared interpreter at that
            // viewer's buffer and caret.
            this.hexBox.MouseEnter += (ss, ee) =>
            {
                DataInterpreterForm.RawBytes = this.RawBytes;
                DataInterpreterForm.Offset = this.hexBox.SelectionStart;
            };

            this.btnCopyAscii.ItemClick += (ss, ee) =>
                                               {
                                                   var hb = this.hexBox;
                                                   // Clipboard.SetText rejects an empty string, so an
                                                   // empty selection does nothing; the same guard
                                                   // appears in the other two copy handlers.
                                                   if (hb.SelectionLength == 0)
                                                   {
                                                       return;
                                                   }

                                                   // Decodes each selected byte as one Windows-1252
                                                   // character; the long selection start and length are
                                                   // narrowed to int for the Encoding API.
                                                   var convertedData = System.Text.Encoding.GetEncoding(1252).GetString(this.RawBytes, (int) hb.SelectionStart, (int) hb.SelectionLength);
                                                   Clipboard.SetText(convertedData);

                                                   this.txtStatus.Caption = "Selected bytes copied to clipboard as ASCII (Western-1252)";
                                               };

            this.btnCopyBytesUnicode.ItemClick += (ss, ee) =>
                                                      {
                                                          var hb = this.hexBox;
                                                          if (hb.SelectionLength == 0)
                                                          {
                                                              return;
                                                          }

                                                          // Encoding.Unicode is UTF-16 little-endian, so two
                                                          // bytes make one character: 48 00 69 00 becomes
                                                          // "Hi", and an odd trailing byte becomes a
                                                          // replacement character.
                                                          var convertedData = System.Text.Encoding.Unicode.GetString(this.RawBytes, (int) hb.SelectionStart, (int) hb.SelectionLength);
                                                          Clipboard.SetText(convertedData);

                                                          this.txtStatus.Caption = "Selected bytes copied to clipboard as Unicode";
                                                      };

            this.btnCopyHex.ItemClick += (ss, ee) =>
                                             {
                                                 var hb = this.hexBox;
                                                 if (hb.SelectionLength == 0)
                                                 {
                                                     return;
                                                 }

                                                 // BitConverter.ToString writes uppercase byte pairs
                                                 // joined by dashes, so bytes 0x0A 0xFF become
                                                 // "0A-FF".
                                                 var convertedData = BitConverter.ToString(this.RawBytes, (int) hb.SelectionStart, (int) hb.SelectionLength);
                                                 Clipboard.SetText(convertedData);

                                                 this.txtStatus.Caption = "Selected bytes copied to clipboard as hex";
                                             };

            this.btnExportBytes.ItemClick += (ss, ee) =>
                                                 {
                                                     // The using declaration disposes the dialog when the
                                                     // lambda returns, including on the early return
                                                     // after Cancel.
                                                     using var sfd = new SaveFileDialog
                                                                   {
                                                                       Filter = "Binary file|*.bin"
                                                                   };

                                                     if (sfd.ShowDialog() != DialogResult.OK)
                                                     {
                                                         return;
                                                     }

                                                     // The whole buffer is written, not just the
                                                     // selection; with none loaded, the file is empty.
                                                     // An existing file is overwritten.
                                                     File.WriteAllBytes(sfd.FileName, this.RawBytes ?? new byte[0]);
                                                     this.txtStatus.Caption = $"Exported bytes to '{sfd.FileName}'";
                                                 };

            this.hexBox.CurrentPositionInLineChanged += (ss, ee) =>
                                                            {
                                                                // Uses current-culture grouping, so offset 4096
                                                                // shows as "4,096 (0x1000)" under en-US; the next
                                                                // handler does the same, so the caption follows the
                                                                // caret whether it moves within a line or to another
                                                                // line.
                                                                this.txtCurrentOffset.Caption = $"{this.hexBox.SelectionStart:N0} (0x{this.hexBox.SelectionStart:X})";
                                                                DataInterpreterForm.Offset = this.hexBox.SelectionStart;
                                                            };

            this.hexBox.CurrentLineChanged += (ss, ee) =>
                                                  {
                                                      this.txtCurrentOffset.Caption = $"{this.hexBox.SelectionStart:N0} (0x{this.hexBox.SelectionStart:X})";
                                                      DataInterpreterForm.Offset = this.hexBox.SelectionStart;
                                                  };

            this.txtCurrentOffset.ItemDoubleClick += (ss, ee) =>
                                                         {
                                                             var val = "";
                                                             // The text box starts empty and returns whatever was
                                                             // typed; closing the window with its close button
                                                             // also yields Cancel.
                                                             var result = ShowInputDialog(ref val);
                                                             if (result == DialogResult.Cancel)
                                                             {
                                                                 return;
                                                             }

                                                             long offsetToGoto = 0;

                                                             // A hex entry is parsed and then rewritten as
                                                             // decimal text, so the single long.TryParse below
                                                             // handles both forms: "0x1F" becomes "1F", then 31,
                                                             // then "31". HexNumber into an int treats 8-digit
                                                             // values as two's complement, so "0xFFFFFFFF" gives
                                                             // -1 and the range check rejects it. Longer hex
                                                             // strings fail to parse and return silently.
                                                             if (val.ToLowerInvariant().StartsWith("0x"))
                                                             {
                                                                 val = val.Substring(2);
                                                                 if (!int.TryParse(val, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var hexValue))
                                                                 {
                                                                     return;
                                                                 }

                                                                 val = hexValue.ToString();
                                                             }

                                                             // Text that is not a valid integer is ignored
                                                             // without a message.
                                                             if (long.TryParse(val, out offsetToGoto))
                                                             {
                                                                 // A negative offset, or one at or past the end of
                                                                 // the buffer (none loaded counts as empty), is
                                                                 // ignored without a message.
                                                                 if (offsetToGoto < 0 || offsetToGoto >= (this.RawBytes?.Length ?? 0))
                                                                 {
                                                                     return;
                                                                 }

                                                                 // The selection is collapsed and moved to the start
                                                                 // before scrolling, then the target byte is selected
                                                                 // with length 1. The interpreter offset is set
                                                                 // explicitly here rather than left to the caret
                                                                 // handlers.
                                                                 this.hexBox.SelectionLength = 0;
                                                                 this.hexBox.SelectionStart = 0;
                                                                 this.hexBox.ScrollByteIntoView(offsetToGoto);
                                                                 this.hexBox.SelectionStart = offsetToGoto;
                                                                 this.hexBox.SelectionLength = 1;
                                                                 DataInterpreterForm.Offset = offsetToGoto;
                                                             }
                                                         };

            // Both captions are refreshed because dragging a selection can change its start as
            // well as its length. The copy buttons are enabled only while at least one byte is
            // selected.
            this.hexBox.SelectionLengthChanged += (ss, ee) =>
                                                      {
                                                          this.txtBytesSelected.Caption = $"{this.hexBox.SelectionLength:N0} (0x{this.hexBox.SelectionLength:X})";

                                                          this.txtCurrentOffset.Caption = $"{this.hexBox.SelectionStart:N0} (0x{this.hexBox.SelectionStart:X})";
                                                          this.btnCopyBytesUnicode.Enabled = this.hexBox.SelectionLength > 0;
                                                          this.btnCopyAscii.Enabled = this.hexBox.SelectionLength > 0;
                                                          this.btnCopyHex.Enabled = this.hexBox.SelectionLength > 0;
                                                      };

            // The same form instance is shown again rather than recreated. It is loaded with this
            // viewer's buffer, caret and the static position before it is brought to the front.
            this.btnDataInterpreter.ItemClick += (ss, ee) =>
                                                     {
                                                         DataInterpreterForm.RawBytes = this.RawBytes;
                                                         DataInterpreterForm.Offset = this.hexBox.SelectionStart;
                                                         DataInterpreterForm.LocationX = DataInterpreterLocationX;
                                                         DataInterpreterForm.LocationY = DataInterpreterLocationY;

                                                         DataInterpreterForm.Show();
                                                         DataInterpreterForm.BringToFront();
                                                     };
        }

        /// <summary>
        /// Replaces the displayed data and selects length bytes starting at initialOffset; the
        /// defaults put the caret at 0 with nothing selected. For example, UpdateRawBytes(buf, 16,
        /// 4) selects bytes 16 to 19 and shows "16 (0x10)" and "4 (0x4)". Passing null shows an
        /// empty provider and returns early, leaving the selection captions, Tag and the
        /// interpreter's bytes as they were.
        /// </summary>
        public void UpdateRawBytes(byte[] rawBytes, int initialOffset = 0, int length = 0)
        {
            this.RawBytes = rawBytes;

            if (rawBytes == null)
            {
                this.hexBox.ByteProvider = new DynamicByteProvider(new byte[0]);
                return;
            }

            this.hexBox.ByteProvider = new DynamicByteProvider(this.RawBytes);
            this.hexBox.SelectionStart = initialOffset;
            this.hexBox.SelectionLength = length;

            this.txtCurrentOffset.Caption = $"{this.hexBox.SelectionStart:N0} (0x{this.hexBox.SelectionStart:X})";
            this.txtBytesSelected.Caption = $"{this.hexBox.SelectionLength:N0} (0x{this.hexBox.SelectionLength:X})";

            this.hexBox.Tag = this.RawBytes;

            DataInterpreterForm.RawBytes = this.RawBytes;
        }

        /// <summary>
        /// Builds and shows a modal offset prompt. The ref argument pre-fills the text box and
        /// receives the typed text whatever button closed the dialog, and the DialogResult is
        /// returned. With the 250x70 client size, the text box is 240 wide, OK sits at x=90 and
        /// Cancel at x=170, both at y=39. AcceptButton and CancelButton map Enter and Esc to those
        /// two buttons.
        /// </summary>
        private static DialogResult ShowInputDialog(ref string input)
        {
            var size = new Size(250, 70);
            using var inputBox = new XtraForm
                               {
                                   StartPosition = FormStartPosition.CenterParent,
                                   TopLevel = true,
                                   FormBorderStyle = FormBorderStyle.FixedDialog,
                                   ClientSize = size,
                                   Text = "Enter offset. Prefix with \'0x\' for hexidecimal",
                                   MinimizeBox = false,
                                   MaximizeBox = false
                               };


            var textBox = new TextBox
                              {
                                  Size = new Size(size.Width - 10, 23),
                                  Location = new Point(5, 5),
                                  Text = input
                              };
            inputBox.Controls.Add(textBox);

            var okButton = new Button
                               {
                                   DialogResult = DialogResult.OK,
                                   Name = "okButton",
                                   Size = new Size(75, 23),
                                   Text = "&OK",
                                   Location = new Point(size.Width - 80 - 80, 39)
                               };
            inputBox.Controls.Add(okButton);

            var cancelButton = new Button
                                   {
                                       DialogResult = DialogResult.Cancel,
                                       Name = "cancelButton",
                                       Size = new Size(75, 23),
                                       Text = "&Cancel",
                                       Location = new Point(size.Width - 80, 39)
                                   };
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            var result = inputBox.ShowDialog();
            input = textBox.Text;
            return result;
        }

        /// <summary>
        /// Owns the bar manager, image collection, popup menu and tooltip controller, which
        /// InitializeComponent creates with this container so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BarManager barManager1;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private HexBox hexBox;
        private PopupMenu popupMenu1;
        private BarButtonItem btnCopyHex;
        private BarButtonItem btnCopyAscii;
        private BarButtonItem btnCopyBytesUnicode;
        private ToolTipController toolTipController1;
        private BarStaticItem lblCurrentOffset;
        private BarStaticItem txtCurrentOffset;
        private BarStaticItem lblBytesSelected;
        private BarStaticItem txtBytesSelected;
        private BarStaticItem txtStatus;
        private BarButtonItem btnDataInterpreter;
        private BarStaticItem lblHelp;
        private ImageCollection imageCollection1;
        private BarButtonItem btnExportBytes;

        /// <summary>
        /// Disposes only the designer container and the base control; the static interpreter form
        /// is not touched here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A bottom status bar holds the offset and selection readouts, a status
        /// text that springs to fill the remaining width, and the interpreter button. The HexBox
        /// fills the rest and has a popup menu with copy hex, copy ASCII, copy Unicode and export,
        /// bound to Ctrl+Shift+H, A, U and E. The help item is registered but never visible.
        /// MaxItemId is 11, one above the highest item Id of 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(HexViewer));
            this.barManager1 = new BarManager(this.components);
            this.bar3 = new Bar();
            this.lblCurrentOffset = new BarStaticItem();
            this.txtCurrentOffset = new BarStaticItem();
            this.lblBytesSelected = new BarStaticItem();
            this.txtBytesSelected = new BarStaticItem();
            this.txtStatus = new BarStaticItem();
            this.btnDataInterpreter = new BarButtonItem();
            this.lblHelp = new BarStaticItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.imageCollection1 = new ImageCollection(this.components);
            this.btnCopyHex = new BarButtonItem();
            this.btnCopyAscii = new BarButtonItem();
            this.btnCopyBytesUnicode = new BarButtonItem();
            this.btnExportBytes = new BarButtonItem();
            this.hexBox = new HexBox();
            this.popupMenu1 = new PopupMenu(this.components);
            this.toolTipController1 = new ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize) this.barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.imageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.popupMenu1).BeginInit();
            this.SuspendLayout();

            this.barManager1.Bars.AddRange(new[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new BarItem[]
                                                {
                                                    this.btnCopyHex,
                                                    this.btnCopyAscii,
                                                    this.btnCopyBytesUnicode,
                                                    this.lblCurrentOffset,
                                                    this.txtCurrentOffset,
                                                    this.lblBytesSelected,
                                                    this.txtBytesSelected,
                                                    this.txtStatus,
                                                    this.btnDataInterpreter,
                                                    this.lblHelp,
                                                    this.btnExportBytes
                                                });
            this.barManager1.MaxItemId = 11;
            this.barManager1.StatusBar = this.bar3;

            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new[]
                                                    {
                                                        new LinkPersistInfo(this.lblCurrentOffset),
                                                        new LinkPersistInfo(this.txtCurrentOffset),
                                                        new LinkPersistInfo(this.lblBytesSelected),
                                                        new LinkPersistInfo(this.txtBytesSelected),
                                                        new LinkPersistInfo(this.txtStatus),
                                                        new LinkPersistInfo(this.btnDataInterpreter)
                                                    });
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.DrawSizeGrip = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";

            this.lblCurrentOffset.Caption = "Current offset:";
            this.lblCurrentOffset.Id = 3;
            this.lblCurrentOffset.Name = "lblCurrentOffset";

            this.txtCurrentOffset.Caption = "0 (0x00)";
            this.txtCurrentOffset.Id = 4;
            this.txtCurrentOffset.Name = "txtCurrentOffset";

            this.lblBytesSelected.Caption = "Bytes selected:";
            this.lblBytesSelected.Id = 5;
            this.lblBytesSelected.Name = "lblBytesSelected";

            this.txtBytesSelected.Caption = "0 (0x00)";
            this.txtBytesSelected.Id = 6;
            this.txtBytesSelected.Name = "txtBytesSelected";

            this.txtStatus.AutoSize = BarStaticItemSize.Spring;
            this.txtStatus.Id = 7;
            this.txtStatus.Name = "txtStatus";

            this.btnDataInterpreter.Caption = "Data interpreter";
            this.btnDataInterpreter.Id = 8;
            this.btnDataInterpreter.Name = "btnDataInterpreter";

            this.lblHelp.Caption = "?";
            this.lblHelp.Id = 9;
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Visibility = BarItemVisibility.Never;

            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new Size(590, 0);

            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 309);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new Size(590, 25);

            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new Size(0, 309);

            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(590, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new Size(0, 309);

            this.imageCollection1.ImageStream = (ImageCollectionStreamer) resources.GetObject("imageCollection1.ImageStream");
            this.imageCollection1.Images.SetKeyName(0, "copyAsASCIIToolStripMenuItem.Image.png");
            this.imageCollection1.Images.SetKeyName(1, "copyAsUnicodeToolStripMenuItem.Image.png");
            this.imageCollection1.Images.SetKeyName(2, "copyHexToolStripMenuItem.Image.png");
            this.imageCollection1.InsertGalleryImage("exportfile_16x16.png", "images/export/exportfile_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/export/exportfile_16x16.png"), 3);
            this.imageCollection1.Images.SetKeyName(3, "exportfile_16x16.png");

            this.btnCopyHex.Caption = "Copy hex";
            this.btnCopyHex.CausesValidation = true;
            this.btnCopyHex.Id = 0;
            this.btnCopyHex.ImageOptions.ImageIndex = 2;
            this.btnCopyHex.ItemShortcut = new BarShortcut(Keys.H | Keys.Shift | Keys.Control);
            this.btnCopyHex.Name = "btnCopyHex";

            this.btnCopyAscii.Caption = "Copy bytes as ASCII";
            this.btnCopyAscii.Id = 1;
            this.btnCopyAscii.ImageOptions.ImageIndex = 0;
            this.btnCopyAscii.ItemShortcut = new BarShortcut(Keys.A | Keys.Shift | Keys.Control);
            this.btnCopyAscii.Name = "btnCopyAscii";

            this.btnCopyBytesUnicode.Caption = "Copy bytes as Unicode";
            this.btnCopyBytesUnicode.Id = 2;
            this.btnCopyBytesUnicode.ImageOptions.ImageIndex = 1;
            this.btnCopyBytesUnicode.ItemShortcut = new BarShortcut(Keys.U | Keys.Shift | Keys.Control);
            this.btnCopyBytesUnicode.Name = "btnCopyBytesUnicode";

            this.btnExportBytes.Caption = "Export bytes to file";
            this.btnExportBytes.Id = 10;
            this.btnExportBytes.ImageOptions.ImageIndex = 3;
            this.btnExportBytes.ItemShortcut = new BarShortcut(Keys.E | Keys.Shift | Keys.Control);
            this.btnExportBytes.Name = "btnExportBytes";

            this.hexBox.CausesValidation = false;
            this.hexBox.Dock = DockStyle.Fill;
            this.hexBox.Font = new Font("Segoe UI", 9F);
            this.hexBox.LineInfoVisible = true;
            this.hexBox.Location = new Point(0, 0);
            this.hexBox.Name = "hexBox";
            this.barManager1.SetPopupContextMenu(this.hexBox, this.popupMenu1);
            this.hexBox.ReadOnly = true;
            this.hexBox.ShadowSelectionColor = Color.FromArgb(100, 60, 188, 255);
            this.hexBox.Size = new Size(590, 309);
            this.hexBox.TabIndex = 4;

            this.popupMenu1.LinksPersistInfo.AddRange(new[]
                                                          {
                                                              new LinkPersistInfo(this.btnCopyHex),
                                                              new LinkPersistInfo(this.btnCopyAscii),
                                                              new LinkPersistInfo(this.btnCopyBytesUnicode),
                                                              new LinkPersistInfo(this.btnExportBytes)
                                                          });
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.hexBox);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HexViewer";
            this.Size = new Size(590, 334);
            ((System.ComponentModel.ISupportInitialize) this.barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.imageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.popupMenu1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
