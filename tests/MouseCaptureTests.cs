/*
 * Drives MainForm with real pointer input: a right-button drag made while the left button is held
 * on the form draws a grey XOR frame and moves the form onto the dragged area.
 */
using System.Drawing;
using Xunit;

namespace WindowSnap.Tests
{
    public class MouseCaptureTests
    {
        /// <summary>
        /// The frame is XORed onto the screen with this colour, so a frame pixel reads as its old
        /// colour ^ Grey.
        /// </summary>
        const int Grey = 0xAAAAAA;

        [Fact]
        public void DragWithTheRightButtonFramesTheAreaAndSnapsTheFormOntoIt()
        {
            using (MainForm form = new MainForm())
            {
                Ui.Show(form, new Rectangle(40, 40, 160, 120));
                int leftEdge = Ui.Pixel(298, 350), firstFrame = Ui.Pixel(498, 425);

                Ui.XDoTool("mousemove 80 80 mousedown 1");
                Ui.XDoTool("mousemove 600 450 mousedown 3");
                Ui.XDoTool("mousemove 500 400");
                // (498, 425) lies beside the left edge x = 500 of the frame from (600, 450) to
                // (500, 400).
                Assert.Equal(firstFrame ^ Grey, Ui.Pixel(498, 425));
                // Up and to the left of the start: the first frame is gone, the new one shows.
                Ui.XDoTool("mousemove 300 250");
                Assert.Equal(firstFrame, Ui.Pixel(498, 425));
                Assert.Equal(leftEdge ^ Grey, Ui.Pixel(298, 350));

                Ui.XDoTool("mouseup 3");
                Ui.XDoTool("mouseup 1");
                // The start (600, 450) becomes the bottom-right corner, so the area is 300 by 200
                // from (300, 250).
                Assert.Equal(new Rectangle(300, 250, 300, 200), form.Bounds);
                Assert.Equal(leftEdge, Ui.Pixel(298, 350));
            }
        }

        [Fact]
        public void ReleaseWithoutARightPressSelectsNothing()
        {
            using (MainForm form = new MainForm())
            {
                Rectangle bounds = new Rectangle(40, 40, 160, 120);
                Ui.Show(form, bounds);
                int outside = Ui.Pixel(398, 300);

                Ui.XDoTool("mousemove 80 80 mousedown 1");
                Ui.XDoTool("mousemove 400 300");
                Ui.XDoTool("mouseup 1");
                Assert.Equal(bounds, form.Bounds);
                Assert.Equal(outside, Ui.Pixel(398, 300));
            }
        }
    }
}
