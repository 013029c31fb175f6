using System.Windows.Forms;

namespace CR_CAM_IF
{
    /// <summary>
    /// Debug window: shows the trace output of the steps. Closing it by the user only hides it,
    /// so the main window can show it again; CloseForm closes it for good.
    /// </summary>
    public class FormDebug : Form
    {
        public RichTextBox rtbTrace;
        private bool isClosing = false;

        public FormDebug()
        {
            rtbTrace = new RichTextBox();
            rtbTrace.Dock = DockStyle.Fill;
            rtbTrace.ReadOnly = true;
            Controls.Add(rtbTrace);
            Text = "Debug";
            ClientSize = new System.Drawing.Size(640, 480);
            ShowInTaskbar = false;
            CreateHandle();
        }

        // Its handle is older than the main window's, so it is raised once shown to come out
        // over the main window.
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) BeginInvoke((System.Action)BringToFront);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!isClosing && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visible = false;
            }
            base.OnFormClosing(e);
        }

        public void CloseForm()
        {
            isClosing = true;
            Close();
        }
    }
}
