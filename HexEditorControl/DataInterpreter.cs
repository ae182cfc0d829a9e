using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace HexEditorControl
{
    /// <summary>
    /// Shows what the bytes at Offset mean, read little-endian, one row each. A row that would run
    /// past the end of the bytes stays empty. Closing the window only hides it, so the one window
    /// that all viewers share can be shown again.
    /// </summary>
    public class DataInterpreter : XtraForm
    {
        private static readonly (string Caption, int Size, Func<byte[], int, object> Read)[] Interpretations =
        {
            ("Int8", 1, (b, i) => (sbyte)b[i]),
            ("UInt8", 1, (b, i) => b[i]),
            ("Int16", 2, (b, i) => BitConverter.ToInt16(b, i)),
            ("UInt16", 2, (b, i) => BitConverter.ToUInt16(b, i)),
            ("Int32", 4, (b, i) => BitConverter.ToInt32(b, i)),
            ("UInt32", 4, (b, i) => BitConverter.ToUInt32(b, i)),
            ("Int64", 8, (b, i) => BitConverter.ToInt64(b, i)),
            ("UInt64", 8, (b, i) => BitConverter.ToUInt64(b, i)),
            ("Float32", 4, (b, i) => BitConverter.ToSingle(b, i)),
            ("Float64", 8, (b, i) => BitConverter.ToDouble(b, i)),
            ("FILETIME (UTC)", 8, (b, i) => ReadFileTime(BitConverter.ToInt64(b, i))),
            ("GUID", 16, (b, i) => new Guid(b.Skip(i).Take(16).ToArray()))
        };

        private readonly VGridControl _grid = new VGridControl { Dock = DockStyle.Fill, RowHeaderWidth = 110 };
        private byte[] _rawBytes;
        private long _offset;

        public DataInterpreter()
        {
            _grid.Rows.AddRange(Interpretations.Select(i => new EditorRow { Properties = { Caption = i.Caption } }));
            Controls.Add(_grid);
            ClientSize = new Size(360, 220);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Data interpreter";
        }

        public byte[] RawBytes
        {
            get => _rawBytes;
            set
            {
                _rawBytes = value;
                UpdateRows();
            }
        }

        public long Offset
        {
            get => _offset;
            set
            {
                _offset = value;
                UpdateRows();
            }
        }

        public int LocationX
        {
            get => Location.X;
            set => Location = new Point(value, Location.Y);
        }

        public int LocationY
        {
            get => Location.Y;
            set => Location = new Point(Location.X, value);
        }

        public bool AlwaysOnTop
        {
            get => TopMost;
            set => TopMost = value;
        }

        private static object ReadFileTime(long fileTime) =>
            fileTime >= 0 && fileTime <= DateTime.MaxValue.ToFileTimeUtc() ? DateTime.FromFileTimeUtc(fileTime).ToString("yyyy-MM-dd HH:mm:ss.fffffff") : null;

        private void UpdateRows()
        {
            for (var i = 0; i < Interpretations.Length; i++)
            {
                var interpretation = Interpretations[i];
                _grid.Rows[i].Properties.Value = _rawBytes != null && _offset >= 0 && _offset + interpretation.Size <= _rawBytes.Length
                    ? interpretation.Read(_rawBytes, (int)_offset)
                    : null;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
