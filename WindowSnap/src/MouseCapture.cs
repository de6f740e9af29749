/*
 * Lets the user drag out a rectangle on the screen over a control. A left press arms capture, a
 * right press while armed fixes the start corner, and each mouse move redraws an XOR outline out
 * to the pointer. A left or right release erases the outline, raises SelectedArea with the ordered
 * rectangle and resets the state. All points are kept in screen coordinates, with Point.Empty
 * meaning unset.
 */
using Belrolix.Win32.UserInterface.Window;
using Belrolix.Win32.Graphics;
using System.Windows.Forms;
using System.Drawing;

namespace WindowSnap
{
	public delegate void MouseCaptureEventHandler(object sender, MouseCaptureEventArgs e);

	class MouseCapture
	{
		#region field
		/// <summary>
		/// Raised with a null sender, and only when a start corner was set before the release.
		/// </summary>
		public event MouseCaptureEventHandler SelectedArea;
		public Control control;
		public Point startPoint;
		public Point beforePoint;
		public bool isCapture;
		#endregion

		MouseCapture() { }
		public MouseCapture(Control control)
		{
			this.control = control;

			control.MouseDown += new MouseEventHandler(control_MouseDown);
			control.MouseUp += new MouseEventHandler(control_MouseUp);
			control.MouseMove += new MouseEventHandler(control_MouseMove);
			startPoint = Point.Empty;
		}

		#region event
		void control_MouseMove(object sender, MouseEventArgs e)
		{
			// Until a right press sets startPoint, moves draw nothing.
			if(this.startPoint != Point.Empty)
			{
				Point afterPoint = control.PointToScreen(e.Location);
				this.drawRectangle(afterPoint);
				// Remembered so the next move or the release can XOR the same outline again, which
				// erases it.
				this.beforePoint = afterPoint;
			}
		}

		void control_MouseUp(object sender, MouseEventArgs e)
		{
			// Mono also reports the buttons still held in e.Button, so the buttons are tested as flags.
			if ((e.Button & (MouseButtons.Left | MouseButtons.Right)) != MouseButtons.None)
			{
				if (this.isCapture == true)
				{
					if (startPoint != Point.Empty)
					{
						eraseRectangle();
						if (SelectedArea != null)
						{
							SelectedArea(null, new MouseCaptureEventArgs(pointToRectangle(startPoint, control.PointToScreen(e.Location))));
						}
					}
					// Clearing beforePoint keeps the next drag from XOR-erasing an outline that is
					// no longer on screen.
					this.startPoint = this.beforePoint = Point.Empty;
					isCapture = false;
					this.control.Capture = false;
				}
			}
		}

		void control_MouseDown(object sender, MouseEventArgs e)
		{
			// A left press re-arms capture and drops any earlier start corner, and Capture keeps
			// the release reported to this control.
			if (e.Button == MouseButtons.Left)
			{
				this.isCapture = true;
				this.control.Capture = true;
				this.startPoint = Point.Empty;
			}
			if (this.isCapture && (e.Button & MouseButtons.Right) == MouseButtons.Right)
			{
				this.startPoint = this.control.PointToScreen(e.Location);
			}
		}
		#endregion

		#region main
		void drawRectangle(Point afterPoint)
		{
			using (DeviceContext dc = new DeviceContext(Window.ScreenWindowHandle, false))
			{
				// With XOR, painting the same outline twice restores the pixels, so the old
				// outline is redrawn before the new one.
				RasterOperation2.SetROP2(dc.Handle, RasterOperation2Mode.R2_XORPEN);
				// SelectObject returns the pen it replaced, and reselecting that pen later hands
				// this one back so it can be deleted.
				Belrolix.Win32.Graphics.Pen previousPen
					= new Belrolix.Win32.Graphics.Pen(PenStyle.PS_SOLID, 4, Color.FromArgb(170,170,170)).SelectObject(dc.Handle);

				if (beforePoint != Point.Empty)
				{
					drawRectangle(dc, startPoint, beforePoint, 2);
				}
				drawRectangle(dc, startPoint, afterPoint, 2);
				previousPen.SelectObject(dc.Handle).DeleteObject();
			}
		}

		void eraseRectangle()
		{
			if (this.beforePoint != Point.Empty)
			{
				using (DeviceContext dc = new DeviceContext(Window.ScreenWindowHandle, false))
				{
					RasterOperation2.SetROP2(dc.Handle, RasterOperation2Mode.R2_XORPEN);
					Belrolix.Win32.Graphics.Pen previousPen
						= new Belrolix.Win32.Graphics.Pen(PenStyle.PS_SOLID, 4, Color.FromArgb(170,170,170)).SelectObject(dc.Handle);

					drawRectangle(dc, startPoint, beforePoint, 2);
					previousPen.SelectObject(dc.Handle).DeleteObject();
				}
			}
		}

		/// <summary>
		/// Orders the corners so the width and height are not negative, e.g. (50,80) and (10,100)
		/// give x 10, width 40, y 80, height 20.
		/// </summary>
		Rectangle pointToRectangle(Point a, Point b)
		{
			int x, y, width, height;
			if (a.X < b.X)
			{
				x = a.X; width = b.X - x;
			}
			else
			{
				x = b.X; width = a.X - x;
			}

			if (a.Y < b.Y)
			{
				y = a.Y; height = b.Y - y;
			}
			else
			{
				y = b.Y; height = a.Y - y;
			}
			return new Rectangle(x, y, width, height);
		}

		Rectangle pointToRectanglePlus(Point a, Point b, int plus)
		{
			Rectangle rect = pointToRectangle(a, b);
			// Grows each side by plus, e.g. (10,80,40,20) with plus 2 becomes (8,78,44,24).
			return new Rectangle(rect.X - plus, rect.Y - plus, rect.Width + plus + plus, rect.Height + plus + plus);
		}

		void drawRectangle(DeviceContext dc, Point a, Point b, int plus)
		{
			Rectangle rect = pointToRectanglePlus(a, b, plus);
			
			// The first point is repeated as the fifth so that Polyline closes the outline.
			POINT[]	points = new POINT[5];
			points[0] = points[4] = new POINT(rect.Location);
			points[1] = new POINT(rect.Right , rect.Top   );
			points[2] = new POINT(rect.Right , rect.Bottom);
			points[3] = new POINT(rect.Left  , rect.Bottom);

			BitMap.Polyline(dc.Handle, points, points.Length);
		}
		#endregion
	}
}
