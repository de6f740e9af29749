using System;

using System.Runtime.InteropServices;

using Belrolix.Win32.Graphics;

namespace Belrolix.Win32.UserInterface.Window
{
    public class Window
    {
        #region 関数群
        /// <summary>
        /// 指定したウィンドウの位置とサイズを変更します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="x">左上角の新しい位置の x 座標</param>
        /// <param name="y">左上角の新しい位置の y 座標</param>
        /// <param name="nWidth">ウィンドウの新しい幅(ピクセル単位)</param>
        /// <param name="nHeight">ウィンドウの新しいタイトル バーと枠を含んだ高さ(ピクセル単位)</param>
        /// <param name="bRepaint">ウィンドウを再描画する</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// 指定したウィンドウの境界矩形の寸法を取得します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="pRect">ウィンドウの左上と右下座標がスクリーン座標で格納されている構造体へのポインタ</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT pRect);

        /// <summary>
        /// 指定されたウィンドウから始まる Z オーダーのウィンドウのハンドルを取得します。取得できるウィンドウは親、
        /// すぐ上、すぐ下、先頭子、先頭所有ソフトのいずれかです。
        /// </summary>
        /// <param name="hWnd">ベースのウィンドウ ハンドル</param>
        /// <param name="uCmd">ウィンドウ間の関係の種類</param>
        /// <returns>ウィンドウのハンドル</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetWindow(IntPtr hWnd, WindowRelationshipType uCmd);

        /// <summary>
        /// 指定した子ウィンドウの親ウィンドウまたは指定したポップアップウィンドウの所有者ウィンドウを取得します。
        /// </summary>
        /// <param name="hWnd">子ウィンドウまたはポップアップ ウィンドウのウィンドウ ハンドル</param>
        /// <returns>親または所有ウィンドウのハンドルを返します</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// デスクトップ ウィンドウのウィンドウ ハンドルを取得します。
        /// </summary>
        /// <returns>デスクトップ ウィンドウのウィンドウ ハンドル</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetDesktopWindow();
        #endregion

        #region プロパティ
        private IntPtr handle;
        /// <summary>
        /// ウィンドウのハンドル値を取得します。
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return this.handle;
            }
        }
        #endregion

        #region コンストラクタ
        private Window()
        {

        }
        public Window(IntPtr handle)
        {
            this.handle = handle;
        }
        #endregion

        #region メソッド

        #region 各ウィンドウプロシージャのメソッド

        #region 関数のメソッド
        public bool MoveWindow(int x, int y, int nWidth, int nHeight, bool bRepaint)
        {
            return MoveWindow(this.handle, x, y, nWidth, nHeight, bRepaint);
        }
        #endregion //関数のメソッド

        #endregion // 各ウィンドウプロシージャのメソッド


        #region 変換メソッド

        public static IntPtr ScreenWindowHandle = IntPtr.Zero;

        #endregion // 変換メソッド

        #region ウィンドウ位置変更メソッド
        public static bool MoveWindow(IntPtr hWnd, System.Drawing.Point pos, System.Drawing.Size size, bool bRepaint)
        {
            return MoveWindow(hWnd, pos.X, pos.Y, size.Width, size.Height, bRepaint);
        }
        public static bool MoveWindow(IntPtr hWnd, System.Drawing.Rectangle rect, bool bRepaint)
        {
            return MoveWindow(hWnd, rect.X, rect.Y, rect.Width, rect.Height, bRepaint);
        }

        /// <summary>
        /// 指定したウィンドウの境界矩形の寸法を取得します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="pRect">ウィンドウの左上と右下座標がスクリーン座標で格納されている構造体へのポインタ</param>
        /// <returns></returns>
        public static bool GetWindowRect(IntPtr hWnd, out System.Drawing.Rectangle pRect)
        {
            RECT rawRect;
            // The native RECT holds screen coordinates with exclusive right and bottom edges.
            bool ret = GetWindowRect(hWnd, out rawRect);
            // Converted even on failure; the output is only meaningful when true is returned.
            pRect = rawRect.ToRectangle();
            return ret;
        }

        /// <summary>
        /// 指定したウィンドウの境界矩形の寸法を取得し
        /// その値をクライアント空間に変換します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="pRect">ウィンドウの左上と右下座標がクライアント座標で格納されている構造体へのポインタ</param>
        /// <returns></returns>
        public static bool GetWindowRectToClient(IntPtr hWnd, out System.Drawing.Rectangle pRect)
        {
            RECT rawRect;
            // GetWindowRect gives screen coordinates; only the location is converted to the client
            // space of the parent of hWnd below, and the size is kept.
            bool ret = GetWindowRect(hWnd, out rawRect);
            pRect = rawRect.ToRectangle();
            if (ret)
            {
                // Converts against the parent's client area, the space MoveWindow uses for a child window.
                ret = Coordinate.ScreenToClient(GetParent(hWnd), ref pRect);
            }
            return ret;
        }

        /// <summary>
        /// windowの位置を設定します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル値</param>
        /// <param name="pos">設定する位置</param>
        /// <param name="bRepaint">描画するかどうか</param>
        /// <returns></returns>
        public static bool SetLocation(IntPtr hWnd, System.Drawing.Point pos, bool bRepaint)
        {
            System.Drawing.Rectangle rect;
            // Reads the current rect first so that MoveWindow keeps the existing width and height.
            bool isError = (!GetWindowRect(hWnd, out rect));
            if (isError == false)
            {
                // Only the location changes; MoveWindow needs the size too, which comes from the
                // rect read above.
                rect.Location = pos;
                isError = (!MoveWindow(hWnd, rect, bRepaint));
            }
            
            return !isError;
        }

        /// <summary>
        /// windowの大きさを設定します。
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル値</param>
        /// <param name="size">設定する大きさ</param>
        /// <param name="bRepaint">描画するかどうか</param>
        /// <returns></returns>
        public static bool SetSize(IntPtr hWnd, System.Drawing.Size size, bool bRepaint)
        {
            System.Drawing.Rectangle rect;
            bool isError = false;
            // Top-level windows (no parent, or a parent that is really the owner) use screen
            // coordinates in MoveWindow. Child windows need the location changed into client
            // coordinates before the move, or they would jump.
            if (Window.GetParent(hWnd) == IntPtr.Zero || GetParent(hWnd) == Window.GetWindow(hWnd, WindowRelationshipType.GW_OWNER))
            {
                isError = (!GetWindowRect(hWnd, out rect));
            }
            else
            {
                // The location must stay unchanged across the move, so it is read in the
                // coordinates MoveWindow expects for this window.
                isError = (!GetWindowRectToClient(hWnd, out rect));
            }
            if (isError == false)
            {
                // Only the size changes; the current location is kept.
                rect.Size = size;
                isError = (!MoveWindow(hWnd, rect, bRepaint));
            }

            return !isError;
        }
        #endregion // ウィンドウ位置変更メソッド

        #endregion // メソッド
    }
}
