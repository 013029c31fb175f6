using System.Drawing;
using System.Windows.Forms;

namespace ZenneLin
{
	/// <summary>
	/// Writes onto a form's controls from any thread; the change runs on the owner's UI thread.
	/// refresh shows what was drawn on a picture's image since it was set.
	/// </summary>
	public class MioDelegateWriteText
	{
		private delegate void ControlProc();

		private void run(Control owner, ControlProc proc)
		{
			if (owner.InvokeRequired)
			{
				owner.Invoke(proc);
			}
			else
			{
				proc();
			}
		}

		public void writeText(string text, Control owner, Label target)
		{
			run(owner, delegate { target.Text = text; target.Refresh(); });
		}

		public void setBackGroundColor(Color color, Control owner, Label target)
		{
			run(owner, delegate { target.BackColor = color; target.Refresh(); });
		}

		public void refresh(Control owner, PictureBox target)
		{
			run(owner, delegate { MioOpenCVWrapper.refreshBitmap(target.Image as Bitmap); target.Refresh(); });
		}
	}
}
