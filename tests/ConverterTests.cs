using System.Drawing;
using Belrolix.Win32.Graphics;
using Xunit;

namespace WindowSnap.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void ColorAndStructuresConvertBothWays()
        {
            Assert.Equal(0x00563412, Belrolix.Win32.Graphics.ColorConverter.ColorToCOLORREF(Color.FromArgb(0x7F, 0x12, 0x34, 0x56)));

            Rectangle rectangle = new Rectangle(10, 20, 100, 50);
            RECT rect = RECT.FromRectangle(rectangle);
            Assert.Equal(new[] { 10, 20, 110, 70 }, new[] { rect.Left, rect.Top, rect.Right, rect.Bottom });
            Assert.Equal(rectangle, rect.ToRectangle());

            Point point = new Point(-3, 7);
            Assert.Equal(point, POINT.FromPoint(point).ToPoint());
        }
    }
}
