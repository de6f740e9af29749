/*
 * Carries the screen rectangle that a MouseCapture drag selected to SelectedArea handlers.
 */
using System;

namespace WindowSnap
{
	public class MouseCaptureEventArgs : EventArgs
	{
		public MouseCaptureEventArgs(System.Drawing.Rectangle rectangle)
		{
			this.SelectedRectangle = rectangle;
		}
		public System.Drawing.Rectangle SelectedRectangle;
	}
}
