/*
 * Sends native window messages to a form and checks that Windows Forms turns them into MouseDown
 * and FormClosed events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belrolix.Win32.UserInterface.Window;
using Xunit;
using Win32Message = Belrolix.Win32.UserInterface.Window.Message;

namespace WindowSnap.Tests
{
    public class MessageTests
    {
        [Fact]
        public void PostedButtonDownRaisesMouseDownAndSentCloseClosesTheForm()
        {
            using (Form form = new Form())
            {
                Ui.Show(form, new Rectangle(100, 100, 300, 200));
                Point? down = null;
                bool closed = false;
                form.MouseDown += (sender, e) => down = e.Location;
                form.FormClosed += (sender, e) => closed = true;

                // lParam packs y in the high word and x in the low one, so 40 << 16 | 30 is the
                // point (30, 40), and wParam 1 marks the left button as down.
                Win32Message message = new Win32Message(form.Handle, (uint)WindowMessage.WM_LBUTTONDOWN, (IntPtr)1, (IntPtr)(40 << 16 | 30));
                Assert.True(message.Post());
                // A posted message is handled only once the loop runs, so the test pumps until the
                // handler sets down.
                Ui.Pump(() => down != null);
                Assert.Equal(new Point(30, 40), down);
                Win32Message.PostMessage(form.Handle, WindowMessage.WM_LBUTTONUP, 0, 40 << 16 | 30);

                Assert.Equal(IntPtr.Zero, Win32Message.SendMessage(form.Handle, WindowMessage.WM_CLOSE, 0, 0));
                Ui.Pump(() => closed);
                Assert.True(closed);
            }
        }
    }
}
