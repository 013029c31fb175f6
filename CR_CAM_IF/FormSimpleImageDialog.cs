using System.Drawing;
using System.Windows.Forms;

namespace CR_CAM_IF
{
    /// <summary>
    /// Modeless prompt showing a title and a picture while the device waits for the operator.
    /// It has no close box: the code that shows it closes it.
    /// </summary>
    public class FormSimpleImageDialog : Form
    {
        private Label lblTitle;
        private PictureBox picImage;

        public FormSimpleImageDialog()
        {
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;

            lblTitle = new Label();
            lblTitle.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 40;

            picImage = new PictureBox();
            picImage.SizeMode = PictureBoxSizeMode.CenterImage;
            picImage.Dock = DockStyle.Fill;

            Controls.Add(picImage);
            Controls.Add(lblTitle);
            ClientSize = new Size(400, 340);
        }

        public void setTitle(string title)
        {
            Text = title;
            lblTitle.Text = title;
        }

        /// <summary>
        /// The window grows to fit the picture (at least 400 x 300).
        /// </summary>
        public void setImage(Image image)
        {
            picImage.Image = image;
            ClientSize = new Size(System.Math.Max(400, image.Width + 20), lblTitle.Height + System.Math.Max(300, image.Height + 20));
        }
    }
}
