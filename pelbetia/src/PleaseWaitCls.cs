using System.Drawing;
using System.Windows.Forms;

namespace pelbetia
{
    /// <summary>
    /// A small "Please wait..." window shown while a video tile is added. A closed Form is
    /// disposed and cannot be shown again, so every Show opens a new one.
    /// </summary>
    class PleaseWaitCls
    {
        private Form waitForm;

        public void Show()
        {
            waitForm = new Form();
            waitForm.Text = "PelbeTia";
            waitForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            waitForm.ControlBox = false;
            waitForm.ShowInTaskbar = false;
            waitForm.StartPosition = FormStartPosition.CenterScreen;
            waitForm.ClientSize = new Size(200, 60);
            Label lblWait = new Label();
            lblWait.Text = "Please wait...";
            lblWait.Dock = DockStyle.Fill;
            lblWait.TextAlign = ContentAlignment.MiddleCenter;
            waitForm.Controls.Add(lblWait);
            waitForm.Show();
            waitForm.Refresh();
        }

        public void Close()
        {
            if (waitForm != null)
            {
                waitForm.Close();
                waitForm = null;
            }
        }
    }
}
