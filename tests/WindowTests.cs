/*
 * Checks the native window helpers against live Windows Forms windows: moving a top-level window
 * keeps its size, and resizing a child window keeps its screen location.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belrolix.Win32.UserInterface.Window;
using Xunit;

namespace WindowSnap.Tests
{
    public class WindowTests
    {
        [Fact]
        public void SetLocationMovesATopLevelWindowAndKeepsItsSize()
        {
            using (Form form = new Form())
            {
                Ui.Show(form, new Rectangle(100, 100, 300, 200));
                // Under Mono a form's handle is its client window, inside the form's top-level window.
                IntPtr topLevel = Window.GetParent(form.Handle);
                Rectangle before, after;
                Assert.True(Window.GetWindowRect(topLevel, out before));

                Assert.True(Window.SetLocation(topLevel, new Point(200, 150), true));
                // Pumps until the form's Location reports the move, for at most three seconds.
                Ui.Pump(() => form.Location == new Point(200, 150));
                Assert.Equal(new Point(200, 150), form.Location);
                Assert.True(Window.GetWindowRect(topLevel, out after));
                // The window rectangle must keep the size read before the move, so SetLocation
                // changes only the position.
                Assert.Equal(new Rectangle(new Point(200, 150), before.Size), after);
            }
        }

        [Fact]
        public void SetSizeResizesAChildWindowWhereItStands()
        {
            using (Form form = new Form())
            {
                // The border insets the panel's client window from its frame.
                Panel panel = new Panel { BorderStyle = BorderStyle.Fixed3D, Bounds = new Rectangle(20, 30, 100, 80) };
                form.Controls.Add(panel);
                Ui.Show(form, new Rectangle(100, 100, 300, 200));
                Rectangle before, after;
                Assert.True(Window.GetWindowRect(panel.Handle, out before));
                // GetWindowRect on the panel's handle gives the panel's client area in screen
                // coordinates, not its outer bounds of 100 by 80.
                Assert.Equal(panel.RectangleToScreen(panel.ClientRectangle), before);

                Assert.True(Window.SetSize(panel.Handle, new Size(50, 40), true));
                Assert.True(Window.GetWindowRect(panel.Handle, out after));
                // Only the size changes, and the rectangle keeps the location read before the
                // resize.
                Assert.Equal(new Rectangle(before.Location, new Size(50, 40)), after);
            }
        }
    }
}
