/*
 * Moves and resizes the form onto each rectangle that its MouseCapture, built with the form
 * itself, reports through SelectedArea.
 */
using System.Windows.Forms;

namespace WindowSnap
{
	/// <summary>
	/// 選択した領域にスナップするメインウィンドウです。
	/// </summary>
	public class MainForm : Form
	{
		#region field
		MouseCapture mouseCapture;
		#endregion

		public MainForm()
		{
			this.Text = "WindowSnap";
			this.mouseCapture = new MouseCapture(this);
			this.mouseCapture.SelectedArea += new MouseCaptureEventHandler(mouseCapture_SelectedArea);
		}

		#region event
		void mouseCapture_SelectedArea(object sender, MouseCaptureEventArgs e)
		{
			this.Bounds = e.SelectedRectangle;
		}
		#endregion
	}
}
