using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace MFTExplorer
{
    public class WaitForm1 : WaitForm
    {
        public WaitForm1()
        {
            Controls.Add(new Label { Text = "Please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            ClientSize = new Size(220, 60);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "Please wait";
        }
    }
}
