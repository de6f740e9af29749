/*
 * Checks that the Win32 graphics helpers convert colours, rectangles and points to their native
 * forms and back, and that client and screen coordinates round-trip on a live panel, matching
 * Windows Forms' own PointToScreen and RectangleToScreen.
 */
using System.Drawing;
using System.Windows.Forms;
using Belrolix.Win32.Graphics;
using Xunit;

namespace WindowSnap.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void ColorAndStructuresConvertBothWays()
        {
            // The alpha 0x7F is dropped and the channel order is reversed, so red 0x12 lands in
            // the low byte and blue 0x56 in the third byte.
            Assert.Equal(0x00563412, Belrolix.Win32.Graphics.ColorConverter.ColorToCOLORREF(Color.FromArgb(0x7F, 0x12, 0x34, 0x56)));

            Rectangle rectangle = new Rectangle(10, 20, 100, 50);
            RECT rect = RECT.FromRectangle(rectangle);
            // RECT holds edges rather than a size, so right is 10 + 100 = 110 and bottom is 20 +
            // 50 = 70.
            Assert.Equal(new[] { 10, 20, 110, 70 }, new[] { rect.Left, rect.Top, rect.Right, rect.Bottom });
            Assert.Equal(rectangle, rect.ToRectangle());

            Point point = new Point(-3, 7);
            Assert.Equal(point, POINT.FromPoint(point).ToPoint());
        }

        [Fact]
        public void ClientAndScreenCoordinatesConvertBothWays()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel { Bounds = new Rectangle(20, 30, 100, 80) };
                form.Controls.Add(panel);
                Ui.Show(form, new Rectangle(100, 100, 300, 200));

                Point point = new Point(5, 7);
                Assert.True(Coordinate.ClientToScreen(panel.Handle, ref point));
                Assert.Equal(panel.PointToScreen(new Point(5, 7)), point);
                Assert.True(Coordinate.ScreenToClient(panel.Handle, ref point));
                Assert.Equal(new Point(5, 7), point);

                Rectangle rectangle = new Rectangle(5, 7, 30, 20);
                Assert.True(Coordinate.ClientToScreen(panel.Handle, ref rectangle));
                // The rectangle keeps its 30 by 20 size, and only its location moves into screen
                // coordinates.
                Assert.Equal(panel.RectangleToScreen(new Rectangle(5, 7, 30, 20)), rectangle);
                Assert.True(Coordinate.ScreenToClient(panel.Handle, ref rectangle));
                Assert.Equal(new Rectangle(5, 7, 30, 20), rectangle);
            }
        }
    }
}
