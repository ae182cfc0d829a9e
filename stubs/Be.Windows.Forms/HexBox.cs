// Stand-in for Be.Windows.Forms.HexBox: a read-only hex view with offsets, column header, characters and selection.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    public class DynamicByteProvider
    {
        public DynamicByteProvider(byte[] data)
        {
            Bytes = data;
        }

        internal byte[] Bytes { get; }
    }

    public class HexBox : Control
    {
        private const int BytesPerLine = 16;
        private readonly VScrollBar _scrollBar = new VScrollBar { Dock = DockStyle.Right };
        private DynamicByteProvider _byteProvider;

        // The selection runs between the anchor and the caret; the caret is the end that moves.
        private long _anchor;
        private long _caret;
        private bool _dragging;
        private int _charWidth;
        private int _lineHeight;

        public HexBox()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
            _scrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_scrollBar);
            OnFontChanged(EventArgs.Empty);
        }

        public event EventHandler SelectionLengthChanged;

        public event EventHandler CurrentLineChanged;

        public event EventHandler CurrentPositionInLineChanged;

        public bool ColumnInfoVisible { get; set; }
        public bool LineInfoVisible { get; set; }
        public bool StringViewVisible { get; set; }
        public bool ReadOnly { get; set; }
        public Color ShadowSelectionColor { get; set; } = Color.FromArgb(100, 60, 188, 255);

        public bool VScrollBarVisible
        {
            get => _scrollBar.Visible;
            set => _scrollBar.Visible = value;
        }

        public DynamicByteProvider ByteProvider
        {
            get => _byteProvider;
            set
            {
                _byteProvider = value;
                UpdateScrollBar();
                SetSelection(0, 0);
            }
        }

        public long SelectionStart
        {
            get => Math.Min(_anchor, _caret);
            set => Select(value, SelectionLength);
        }

        public long SelectionLength
        {
            get => Math.Abs(_caret - _anchor);
            set => Select(SelectionStart, value);
        }

        private long Length => _byteProvider?.Bytes.Length ?? 0;
        private int HexLeft => (LineInfoVisible ? 9 : 0) * _charWidth + _charWidth / 2;
        private int StringLeft => StringViewVisible ? HexLeft + (3 * BytesPerLine + 1) * _charWidth : int.MaxValue;
        private int TextTop => ColumnInfoVisible ? _lineHeight : 0;
        private int VisibleLines => Math.Max(1, (ClientSize.Height - TextTop) / _lineHeight);

        public void ScrollByteIntoView(long index)
        {
            var line = (int)(index / BytesPerLine);
            if (line < _scrollBar.Value)
            {
                SetFirstLine(line);
            }
            else if (line >= _scrollBar.Value + VisibleLines)
            {
                SetFirstLine(line - VisibleLines + 1);
            }
        }

        private static long Clamp(long value, long min, long max) => Math.Max(min, Math.Min(max, value));

        private void Select(long start, long length)
        {
            start = Clamp(start, 0, Length);
            SetSelection(start, start + Clamp(length, 0, Length - start));
        }

        private void SetSelection(long anchor, long caret)
        {
            var oldLength = SelectionLength;
            var oldCaret = _caret;
            _anchor = anchor;
            _caret = caret;
            Invalidate();
            if (SelectionLength != oldLength)
            {
                SelectionLengthChanged?.Invoke(this, EventArgs.Empty);
            }

            if (_caret / BytesPerLine != oldCaret / BytesPerLine)
            {
                CurrentLineChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (_caret != oldCaret)
            {
                CurrentPositionInLineChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void MoveCaret(long position, bool extend)
        {
            position = Clamp(position, 0, Length);
            SetSelection(extend ? _anchor : position, position);
            ScrollByteIntoView(position);
        }

        private void SetFirstLine(int line)
        {
            _scrollBar.Value = (int)Clamp(line, 0, Math.Max(0, _scrollBar.Maximum - _scrollBar.LargeChange + 1));
        }

        private void UpdateScrollBar()
        {
            _scrollBar.Maximum = Math.Max(0, (int)((Length + BytesPerLine - 1) / BytesPerLine) - 1);
            _scrollBar.LargeChange = VisibleLines;
            SetFirstLine(_scrollBar.Value);
        }

        private long ByteAt(Point point)
        {
            var column = point.X >= StringLeft ? (point.X - StringLeft) / _charWidth : (point.X - HexLeft) / (3 * _charWidth);
            var line = _scrollBar.Value + Math.Max(0, point.Y - TextTop) / _lineHeight;
            return Clamp((long)line * BytesPerLine + Clamp(column, 0, BytesPerLine - 1), 0, Length);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _charWidth = TextRenderer.MeasureText("0", Font, Size.Empty, TextFormatFlags.NoPadding).Width;
            _lineHeight = Font.Height + 1;
            UpdateScrollBar();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var page = (long)VisibleLines * BytesPerLine;
            switch (e.KeyCode)
            {
                case Keys.Left: MoveCaret(_caret - 1, e.Shift); break;
                case Keys.Right: MoveCaret(_caret + 1, e.Shift); break;
                case Keys.Up: MoveCaret(_caret - BytesPerLine, e.Shift); break;
                case Keys.Down: MoveCaret(_caret + BytesPerLine, e.Shift); break;
                case Keys.PageUp: MoveCaret(_caret - page, e.Shift); break;
                case Keys.PageDown: MoveCaret(_caret + page, e.Shift); break;
                case Keys.Home: MoveCaret(_caret - _caret % BytesPerLine, e.Shift); break;
                case Keys.End: MoveCaret(_caret - _caret % BytesPerLine + BytesPerLine - 1, e.Shift); break;
                default: return;
            }

            e.Handled = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                MoveCaret(ByteAt(e.Location), (ModifierKeys & Keys.Shift) != 0);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
            {
                var position = ByteAt(e.Location);
                MoveCaret(position >= _anchor ? position + 1 : position, true);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            if (ColumnInfoVisible)
            {
                for (var column = 0; column < BytesPerLine; column++)
                {
                    DrawText(graphics, column.ToString("X2"), HexLeft + column * 3 * _charWidth, 0, SystemColors.GrayText);
                }
            }

            var bytes = _byteProvider?.Bytes ?? new byte[0];
            long selectionStart = SelectionStart, selectionEnd = SelectionStart + SelectionLength;
            using (var shadow = new SolidBrush(ShadowSelectionColor))
            {
                var selectionBrush = Focused ? SystemBrushes.Highlight : shadow;
                for (var row = 0; row <= VisibleLines; row++)
                {
                    var line = (long)(_scrollBar.Value + row);
                    var y = TextTop + row * _lineHeight;
                    if (line * BytesPerLine >= bytes.Length)
                    {
                        break;
                    }

                    if (LineInfoVisible)
                    {
                        DrawText(graphics, (line * BytesPerLine).ToString("X8"), 0, y, SystemColors.GrayText);
                    }

                    for (var column = 0; column < BytesPerLine && line * BytesPerLine + column < bytes.Length; column++)
                    {
                        var index = line * BytesPerLine + column;
                        var value = bytes[index];
                        var x = HexLeft + column * 3 * _charWidth;
                        var color = ForeColor;
                        if (index >= selectionStart && index < selectionEnd)
                        {
                            graphics.FillRectangle(selectionBrush, x, y, (index + 1 < selectionEnd && column < BytesPerLine - 1 ? 3 : 2) * _charWidth, _lineHeight);
                            if (StringViewVisible)
                            {
                                graphics.FillRectangle(selectionBrush, StringLeft + column * _charWidth, y, _charWidth, _lineHeight);
                            }

                            color = Focused ? SystemColors.HighlightText : ForeColor;
                        }

                        DrawText(graphics, value.ToString("X2"), x, y, color);
                        if (StringViewVisible)
                        {
                            DrawText(graphics, value < 0x20 || value > 0x7E ? "." : ((char)value).ToString(), StringLeft + column * _charWidth, y, color);
                        }
                    }
                }
            }

            if (Focused && SelectionLength == 0)
            {
                var x = HexLeft + (int)(_caret % BytesPerLine) * 3 * _charWidth;
                var y = TextTop + (int)(_caret / BytesPerLine - _scrollBar.Value) * _lineHeight;
                graphics.DrawLine(SystemPens.WindowText, x, y, x, y + _lineHeight);
            }
        }

        private void DrawText(Graphics graphics, string text, int x, int y, Color color) =>
            TextRenderer.DrawText(graphics, text, Font, new Point(x, y), color, TextFormatFlags.NoPadding);
    }
}
