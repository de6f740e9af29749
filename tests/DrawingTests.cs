/*
 * Draws on a white form through a window device context with a native pen and brush, then reads
 * the screen back to check XOR lines, current-position moves, pen reselection and a BitBlt copy.
 */
using System.Drawing;
using System.Windows.Forms;
using Belrolix.Win32.Graphics;
using Xunit;
using Win32Brush = Belrolix.Win32.Graphics.Brush;
using Win32Pen = Belrolix.Win32.Graphics.Pen;

namespace WindowSnap.Tests
{
    public class DrawingTests
    {
        [Fact]
        public void PenXorModeLinesAndBitBltDrawOnAWindowDeviceContext()
        {
            using (Form form = new Form { BackColor = Color.White })
            {
                Ui.Show(form, new Rectangle(100, 100, 300, 200));
                Point origin = form.PointToScreen(Point.Empty);
                using (DeviceContext dc = new DeviceContext(form.Handle, true))
                {
                    Win32Pen pen = new Win32Pen(PenStyle.PS_SOLID, 3, Color.FromArgb(0x12, 0x34, 0x56));
                    Win32Pen previous = pen.SelectObject(dc.Handle);
                    // SetROP2 returns the mode it replaces, which is copy-pen on a fresh context.
                    Assert.Equal(RasterOperation2Mode.R2_COPYPEN, RasterOperation2.SetROP2(dc.Handle, RasterOperation2Mode.R2_XORPEN));
                    Assert.Equal(RasterOperation2Mode.R2_XORPEN, RasterOperation2.GetROP2AsEnum(dc.Handle));

                    Point[] line = { new Point(10, 20), new Point(60, 20), new Point(60, 50) };
                    BitMap.Polyline(dc.Handle, line);
                    // (30, 20) lies on the first segment, and XOR with the pen colour turns white
                    // into 0xFFFFFF ^ 0x123456, so drawing the same line a second time restores
                    // white.
                    Assert.Equal(0xFFFFFF ^ 0x123456, Ui.Pixel(origin.X + 30, origin.Y + 20));
                    BitMap.Polyline(dc.Handle, line);
                    Assert.Equal(0xFFFFFF, Ui.Pixel(origin.X + 30, origin.Y + 20));

                    RasterOperation2.SetROP2(dc.Handle, RasterOperation2Mode.R2_COPYPEN);
                    BitMap.MoveToEx(dc.Handle, 10, 70);
                    // MoveToEx hands back the previous current position, the (10, 70) set just
                    // above, and LineTo then draws from (10, 80).
                    Assert.Equal(new Point(10, 70), BitMap.MoveToEx(dc.Handle, new Point(10, 80)));
                    BitMap.LineTo(dc.Handle, new Point(60, 80));
                    Assert.Equal(0x123456, Ui.Pixel(origin.X + 30, origin.Y + 80));

                    // Selecting the previous pen back hands out the one created above.
                    Assert.Equal(pen.GraphicObjectHandle, previous.SelectObject(dc.Handle).GraphicObjectHandle);
                    // The pen is deleted only after the previous pen has replaced it in the
                    // context.
                    Assert.True(pen.DeleteObject());

                    Win32Brush.GetBlackBrush().SelectObject(dc.Handle);
                    BitMap.Rectangle(dc.Handle, new Rectangle(100, 100, 20, 20));
                    Assert.True(BitMap.BitBlt(dc.Handle, 200, 100, 20, 20, dc.Handle, 100, 100, RasterOperationMode.SRCCOPY));
                    // The black square from (100, 100) is copied to x 200 to 220, so x 210 is
                    // black while x 230, past the copy, stays white.
                    Assert.Equal(0x000000, Ui.Pixel(origin.X + 210, origin.Y + 110));
                    Assert.Equal(0xFFFFFF, Ui.Pixel(origin.X + 230, origin.Y + 110));
                }
            }
        }
    }
}
