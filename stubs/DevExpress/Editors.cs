// Stand-in for the DevExpress editors, tabs and splash screens, built on their System.Windows.Forms counterparts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum FilterEditorViewMode { Visual, VisualAndText }

    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) =>
            MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    public class SplitGroupPanel
    {
        private readonly SplitterPanel _panel;
        private readonly Action<int> _setMinSize;

        internal SplitGroupPanel(SplitterPanel panel, Action<int> setMinSize)
        {
            _panel = panel;
            _setMinSize = setMinSize;
        }

        public Control.ControlCollection Controls => _panel.Controls;

        public string Text
        {
            get => _panel.Text;
            set => _panel.Text = value;
        }

        public int MinSize
        {
            set => _setMinSize(value);
        }
    }

    /// <summary>Horizontal (the default) puts the panels side by side; SplitterPosition is Panel1's fixed size.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl()
        {
            FixedPanel = FixedPanel.Panel1;
            Panel1 = new SplitGroupPanel(base.Panel1, v => Panel1MinSize = v);
            Panel2 = new SplitGroupPanel(base.Panel2, v => Panel2MinSize = v);
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public DefaultBoolean ShowSplitGlyph { get; set; }

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public int SplitterPosition
        {
            get => SplitterDistance;
            set => SplitterDistance = value;
        }
    }

    public class MemoEditProperties : ISupportInitialize
    {
        private readonly TextBox _owner;

        internal MemoEditProperties(TextBox owner)
        {
            _owner = owner;
        }

        public bool ReadOnly
        {
            get => _owner.ReadOnly;
            set => _owner.ReadOnly = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Properties = new MemoEditProperties(this);
        }

        public MemoEditProperties Properties { get; }
        public object MenuManager { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A row that uses it shows its bool value as a check box.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum FilterButtonShowMode { Default, Button }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraEditors.XtraForm
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows the wait form over its parent without blocking; the caller's message loop paints it.</summary>
    public class SplashScreenManager
    {
        private readonly Form _parent;
        private readonly Type _waitFormType;
        private Form _waitForm;

        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            _parent = parentForm;
            _waitFormType = waitFormType;
        }

        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible => _waitForm != null && _waitForm.Visible;

        public void ShowWaitForm()
        {
            _waitForm = (Form)Activator.CreateInstance(_waitFormType);
            _waitForm.StartPosition = FormStartPosition.Manual;
            _waitForm.Location = new Point(_parent.Left + (_parent.Width - _waitForm.Width) / 2, _parent.Top + (_parent.Height - _waitForm.Height) / 2);
            _waitForm.Show(_parent);
            _waitForm.Update();
        }

        public void CloseWaitForm()
        {
            _waitForm.Close();
            _waitForm = null;
        }
    }
}
