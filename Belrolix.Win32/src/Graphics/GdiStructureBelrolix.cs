using System;
using System.Linq;

using System.Drawing;

namespace Belrolix.Win32.Graphics
{
    /// <summary>
    /// 領域を表します。
    /// </summary>
    [Serializable]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        /// <summary>
        /// Copies the edges as they are; Right and Bottom are exclusive, matching RECT.
        /// </summary>
        public RECT(Rectangle rect)
        {
            Left = rect.Left;
            Top = rect.Top;
            Right = rect.Right;
            Bottom = rect.Bottom;
        }

        public static RECT FromRectangle(Rectangle rect)
        {
            return new RECT(rect);
        }

        /// <summary>
        /// .NETのRectangle構造体に変換します。
        /// </summary>
        /// <returns>.NETのRectangle構造体</returns>
        public Rectangle ToRectangle()
        {
            // Width and height are computed as differences. Example: Left=10, Right=110 gives
            // Width=100. A reversed RECT gives a negative size.
            return new Rectangle(Left, Top, Right - Left, Bottom - Top);
        }

        public static Rectangle ToRectangle(RECT rect)
        {
            return rect.ToRectangle();
        }
    }

    /// <summary>
    /// POINT 構造体を表します。
    /// </summary>
    [Serializable]
    public struct POINT
    {
        public int X;
        public int Y;

        /// <summary>
        /// Both fields are 32-bit ints in the same order, matching the native POINT layout used in
        /// P/Invoke.
        /// </summary>
        public POINT(System.Drawing.Point pos) 
        {
            this.X = pos.X;
            this.Y = pos.Y;
        }
        public POINT(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

        #region 型変換

        public static POINT FromPoint(Point pos)
        {
            return new POINT(pos);
        }

        /// <summary>
        /// .NETのPoint構造体に変換します。
        /// </summary>
        /// <returns>.NETのPoint構造体</returns>
        public Point ToPoint()
        {
            return new Point(X, Y);
        }

        /// <summary>
        /// POINT構造体を.NETのPoint構造体に変換します。
        /// </summary>
        /// <param name="pos">POINT構造体</param>
        /// <returns>.NETのPoint構造体</returns>
        public static Point ToPoint(POINT pos)
        {
            return pos.ToPoint();
        }
        #endregion
    }

    /// <summary>
    /// ラスタオペレーションを扱うクラスです。
    /// </summary>
    public class RasterOperation2
    {
        /// <summary>
        ///    Sets the current foreground mix mode. GDI uses the foreground mix mode
        ///to combine pens and interiors of filled objects with the colors already on
        ///the screen. The foreground mix mode defines how colors from the brush or pen
        ///and the colors in the existing image are to be combined.
        /// </summary>
        /// <param name="hDC">Handle to the device context.</param>
        /// <param name="fnDrawMode">Specifies the new foreground mix mode. This parameter
        ///must be one of the mix mode values.</param>
        /// <returns>If the function succeeds, the return value specifies the old mix
        ///mode.

        ///If the function fails, the return value is 0.
        ///</returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern int SetROP2(IntPtr hDC, int fnDrawMode);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern int GetROP2(IntPtr hDC);

        #region プライベートコンストラクタ
        private RasterOperation2()
        {

        }
        #endregion // プライベートコンストラクタ

        public static RasterOperation2Mode SetROP2(IntPtr hDC, RasterOperation2Mode fnDrawMode)
        {
            // Returns the previous mode; a 0 from a failed call has no member in
            // RasterOperation2Mode, so it shows up as an undefined enum value.
            return (RasterOperation2Mode)SetROP2(hDC, (int)fnDrawMode);
        }

        public static RasterOperation2Mode GetROP2AsEnum(IntPtr hDC)
        {
            // Casts whatever GetROP2 returns without checking; a value outside 1-16 becomes an
            // undefined enum value.
            return (RasterOperation2Mode)GetROP2(hDC);
        }
    }
}
