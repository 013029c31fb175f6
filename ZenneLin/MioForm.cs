using System.Windows.Forms;

namespace ZenneLin
{
	/// <summary>
	/// Common base of the station's forms.
	/// </summary>
	public class MioForm : Form
	{
		public MioForm()
		{
		}
	}
}
