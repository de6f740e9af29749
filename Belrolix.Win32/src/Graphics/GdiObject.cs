using System;
using System.Linq;

using System.Drawing;

namespace Belrolix.Win32.Graphics
{
    /// <summary>
    /// ビットマップを操作するクラスです。
    /// </summary>
    public class BitMap : GraphicObject
    {
        /// <summary>
        /// ビットマップを転送します。
        /// </summary>
        /// <param name="hDestDC">転送先のデバイスコンテキストへのハンドル</param>
        /// <param name="x">転送先原点のx座標</param>
        /// <param name="y">転送先原点のy座標</param>
        /// <param name="nWidth">転送先の幅</param>
        /// <param name="nHeight">転送先の高さ</param>
        /// <param name="hSrcDC">転送元のデバイスコンテキストへのハンドル</param>
        /// <param name="xSrc">転送元原点のx座標</param>
        /// <param name="ySrc">転送元原点のy座標</param>
        /// <param name="dwRop">ラスタオペレーションコード</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool BitBlt(
            IntPtr hDestDC, // handle to destination DC
            int x, // x-coord of destination upper-left corner  
            int y, // y-coord of destination upper-left corner  
            int nWidth, // width of destination rectangle 
            int nHeight, // height of destination rectangle 
            IntPtr hSrcDC, // handle to source DC 
            int xSrc, // x-coordinate of source upper-left corner  
            int ySrc, // y-coordinate of source upper-left corner  
            int dwRop  // raster operation code 
            );

        /// <summary>
        /// 長方形を描画します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="nLeftRect">長方形の左上隅の x 座標</param>
        /// <param name="nTopRect">長方形の左上隅の y 座標</param>
        /// <param name="nRightRect">長方形の右下隅の x 座標</param>
        /// <param name="nBottomRect">長方形の右下隅の y 座標</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool Rectangle(
            IntPtr hDC,     // デバイス コンテキストへのハンドル 
            int nLeftRect,  // 長方形の左上隅の x 座標
            int nTopRect,   // 長方形の左上隅の y 座標
            int nRightRect, // 長方形の右下隅の x 座標
            int nBottomRect // 長方形の右下隅の y 座標
            );

        /// <summary>
        /// 現在位置を移動し、前の位置を返します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="X">新しい論理 x 座標</param>
        /// <param name="Y">新しい論理 y 座標</param>
        /// <param name="lpPoint">前の位置 の戻り値</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool MoveToEx(
            IntPtr hDC,      // デバイス コンテキストへのハンドル 
            int X,           // 新しい論理 x 座標
            int Y,           // 新しい論理 y 座標
            out POINT lpPoint   // 前の位置 の戻り値
            );

        /// <summary>
        /// 現在の位置を指定された座標に移動し、線分を描画します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="nXEnd">線の終点の論理 x 座標</param>
        /// <param name="nYEnd">線の終点の論理 y 座標</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool LineTo(
            IntPtr hDC,   // デバイス コンテキストへのハンドル 
            int nXEnd,   // 線の終点の論理 x 座標
            int nYEnd    // 線の終点の論理 y 座標
            );

        /// <summary>
        /// 現在の位置から指定したポイントへ線を引きます。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="lppt">デバイス コンテキストで定義されている、論理単位の POINT構造体の配列</param>
        /// <param name="cCount">構造体の数</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool PolylineTo(
            IntPtr hDC,     // デバイス コンテキストへのハンドル 
            POINT[] lppt,   // デバイス コンテキストで定義されている、論理単位の POINT構造体の配列
            int cCount      // 構造体の数
            );

        /// <summary>
        /// 指定された配列内のすべての点を直線で結び線を描画します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="lppt">デバイス コンテキストで定義されている、論理単位の POINT構造体の配列</param>
        /// <param name="cCount">構造体の数</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool Polyline(
            IntPtr hDC, // デバイス コンテキストへのハンドル 
            POINT[] lppt,   // デバイス コンテキストで定義されている、論理単位の POINT構造体の配列
            int cCount     // 構造体の数
            );





        #region プライベートコンストラクタ
        private BitMap()
        { }
        #endregion // プライベートコンストラクタ

        /// <summary>
        /// ビットマップを転送します。
        /// </summary>
        /// <param name="hDestDC">転送先のデバイスコンテキストへのハンドル</param>
        /// <param name="x">転送先原点のx座標</param>
        /// <param name="y">転送先原点のy座標</param>
        /// <param name="nWidth">転送先の幅</param>
        /// <param name="nHeight">転送先の高さ</param>
        /// <param name="hSrcDC">転送元のデバイスコンテキストへのハンドル</param>
        /// <param name="xSrc">転送元原点のx座標</param>
        /// <param name="ySrc">転送元原点のy座標</param>
        /// <param name="ropMode">転送モード</param>
        /// <returns></returns>
        public static bool BitBlt(
            IntPtr hDestDC, // handle to destination DC
            int x, // x-coord of destination upper-left corner  
            int y, // y-coord of destination upper-left corner  
            int nWidth, // width of destination rectangle 
            int nHeight, // height of destination rectangle 
            IntPtr hSrcDC, // handle to source DC 
            int xSrc, // x-coordinate of source upper-left corner  
            int ySrc, // y-coordinate of source upper-left corner  
            RasterOperationMode ropMode // raster operation code 
            )
        {
            // The enum value is passed as the raw ROP code, so only RasterOperationMode members,
            // or codes built the same way, mean anything here.
            return BitBlt(hDestDC, x, y, nWidth, nHeight, hSrcDC, xSrc, ySrc, (int)ropMode);
        }

        /// <summary>
        /// 長方形を描画します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="rect">長方形のの座標</param>
        /// <returns></returns>
        public static bool Rectangle(
            IntPtr hDC,         // デバイス コンテキストへのハンドル 
            System.Drawing.Rectangle rect    // 長方形のの座標
            )
        {
            // Rectangle.Right and Bottom are exclusive (X+Width, Y+Height), which is the form GDI
            // Rectangle expects for its lower-right corner; the outline drawn therefore covers
            // Width by Height pixels.
            return Rectangle(hDC, rect.Left, rect.Top, rect.Right, rect.Bottom);
        }

        /// <summary>
        /// 現在位置を移動し、前の位置を返します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="X">新しい論理 x 座標</param>
        /// <param name="Y">新しい論理 y 座標</param>
        /// <returns>前の位置</returns>
        public static Point MoveToEx(
            IntPtr hDC,      // デバイス コンテキストへのハンドル 
            int X,           // 新しい論理 x 座標
            int Y            // 新しい論理 y 座標
            )
        {
            // The out POINT needs no setup because the native call fills it in.
            POINT lpPoint;
            // The success flag is dropped, so on failure the returned point is whatever the struct
            // held, which here is zero.
            MoveToEx(hDC, X, Y, out lpPoint);
            // Returns the position from before the move, not the new one.
            return lpPoint.ToPoint();
        }

        /// <summary>
        /// 現在位置を移動し、前の位置を返します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="pos">新しい論理座標</param>
        /// <returns>前の位置</returns>
        public static Point MoveToEx(
            IntPtr hDC,      // デバイス コンテキストへのハンドル 
            Point pos            // 新しい論理座標
            )
        {
            // Returns the previous current position, as the int overload does.
            return MoveToEx(hDC, pos.X, pos.Y);
        }

        /// <summary>
        /// 現在の位置を指定された座標に移動し、線分を描画します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="pos">線の終点</param>
        /// <returns></returns>
        public static bool LineTo(
            IntPtr hDC,   // デバイス コンテキストへのハンドル 
            Point pos   // 線の終点
            )
        {
            // The current position of the DC moves to pos after the line, so a chain of calls
            // continues from here.
            return LineTo(hDC, pos.X, pos.Y);
        }

        /// <summary>
        /// 現在の位置から指定したポイントへ線を引きます。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="lppt">デバイス コンテキストで定義されている、論理単位の POINT構造体の配列</param>
        /// <returns></returns>
        public static bool PolylineTo(
            IntPtr hDC,     // デバイス コンテキストへのハンドル 
            Point[] lppt   // デバイス コンテキストで定義されている、論理単位の POINT構造体の配列
            )
        {
            // Each point is copied into a POINT array for marshalling; the count is the input
            // length, so an empty array passes zero points. A null array throws before any native
            // call.
            return PolylineTo(hDC, lppt.Select(p => new POINT(p)).ToArray(), lppt.Length);
        }

        /// <summary>
        /// 指定された配列内のすべての点を直線で結び線を描画します。
        /// </summary>
        /// <param name="hDC">デバイス コンテキストへのハンドル</param>
        /// <param name="lppt">デバイス コンテキストで定義されている、論理単位の POINT構造体の配列</param>
        /// <returns></returns>
        public static bool Polyline(
            IntPtr hDC, // デバイス コンテキストへのハンドル 
            Point[] lppt   // デバイス コンテキストで定義されている、論理単位の POINT構造体の配列
            )
        {
            // Same conversion as PolylineTo; Polyline neither uses nor updates the current
            // position, and it needs at least two points to draw.
            return Polyline(hDC, lppt.Select(p => new POINT(p)).ToArray(), lppt.Length);
        }
    }

    public class Brush : GraphicObject
    {
        private Brush() :
            base()
        {

        }
        /// <summary>
        /// Wraps an existing handle without taking ownership; the caller decides whether it must be
        /// deleted.
        /// </summary>
        public Brush(IntPtr hBrush)
            : base()
        {
            this.handle = hBrush;
        }


        public new Brush SelectObject(IntPtr hDC)
        {
            // The result wraps the brush that was selected before, which is the one to restore
            // into the DC afterwards.
            return new Brush(base.SelectObject(hDC).GraphicObjectHandle);
        }

        /// <summary>
        /// The stock brush getters return shared system objects that should be selected but never
        /// deleted.
        /// </summary>
        public static Brush GetWhiteBrush()
        {
            return new Brush(GetStockObject(StockObjects.WHITE_BRUSH));
        }
        public static Brush GetLightGrayBrush()
        {
            return new Brush(GetStockObject(StockObjects.LTGRAY_BRUSH));
        }
        public static Brush GetGrayBrush()
        {
            return new Brush(GetStockObject(StockObjects.GRAY_BRUSH));
        }
        public static Brush GetDarkGrayBrush()
        {
            return new Brush(GetStockObject(StockObjects.DKGRAY_BRUSH));
        }
        public static Brush GetBlackBrush()
        {
            return new Brush(GetStockObject(StockObjects.BLACK_BRUSH));
        }
        public static Brush GetNullBrush()
        {
            return new Brush(GetStockObject(StockObjects.NULL_BRUSH));
        }
    }

    /// <summary>
    /// .NETのColorとGDIのCOLORREFのローカル、リモート間の相互変換を行います。
    /// このクラスは継承できません。
    /// </summary>
    public class ColorConverter
    {
        #region プライベートコンストラクタ
        private ColorConverter()
        {

        }
        #endregion // プライベートコンストラクタ

        /// <summary>
        /// .NETのColorをCOLORREFに変換に変換します。
        /// </summary>
        /// <param name="col">.NETのColor</param>
        /// <returns>COLORREFへの変換結果</returns>
        public static int ColorToCOLORREF(System.Drawing.Color col)
        {
            // COLORREF keeps red in the low byte and blue in bits 16-23, the reverse of ARGB, and
            // alpha is dropped. Example: R=0x12, G=0x34, B=0x56 gives 0x00563412.
            return (col.B << 16 | col.G << 8 | col.R);
        }

    }

    public class Coordinate
    {
        [System.Runtime.InteropServices.DllImport("user32.dll",
    CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, SetLastError = true)]
        public static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);

        [System.Runtime.InteropServices.DllImport("user32.dll",
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, SetLastError = true)]
        public static extern bool ScreenToClient(IntPtr hWnd, ref POINT lpPoint);

        #region プライベートコンストラクタ
        private Coordinate()
        {

        }
        #endregion // プライベートコンストラクタ

        #region 座標系の変換

        /// <summary>
        /// クライアント座標を画面座標へ変換します。
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lpPoint"></param>
        /// <returns></returns>
        public static bool ClientToScreen(IntPtr hWnd, ref System.Drawing.Point lpPoint)
        {
            // Converts through a local POINT because a System.Drawing.Point cannot be passed by
            // ref to the native call; the result is copied back only after the call returns.
            POINT pt = new POINT(lpPoint);
            bool ret = ClientToScreen(hWnd, ref pt);
            lpPoint = pt.ToPoint();
            return ret;
        }

        public static bool ClientToScreen(IntPtr hWnd, ref System.Drawing.Rectangle rect)
        {
            // Only the top-left corner is converted; the size stays the same because both
            // coordinate systems use the same pixel scale.
            POINT pt = new POINT(rect.Location);
            bool ret = ClientToScreen(hWnd, ref pt);
            rect.Location = pt.ToPoint();
            return ret;
        }

        public static bool ScreenToClient(IntPtr hWnd, ref System.Drawing.Point lpPoint)
        {
            POINT pt = new POINT(lpPoint);
            bool ret = ScreenToClient(hWnd, ref pt);
            lpPoint = pt.ToPoint();
            return ret;
        }

        public static bool ScreenToClient(IntPtr hWnd, ref System.Drawing.Rectangle rect)
        {
            // The result is copied back even when the call fails, so rect should only be used when
            // true is returned.
            POINT pt = new POINT(rect.Location);
            bool ret = ScreenToClient(hWnd, ref pt);
            rect.Location = pt.ToPoint();
            return ret;
        }

        #endregion
    }

    /// <summary>
    /// デバイスコンテキストを格納するクラスです。
    /// </summary>
    public class DeviceContext : IDisposable
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        #region フィールド

        /// <summary>
        /// For the window constructor this is the DC obtained here; for the handle constructor it
        /// is borrowed.
        /// </summary>
        readonly IntPtr handle;

        readonly IntPtr windowHandle = IntPtr.Zero;
        /// <summary>
        /// True only when this instance got the DC itself, so only those DCs are released.
        /// </summary>
        readonly bool canDispose = false;

        bool disposed;

        #endregion //フィールド

        private DeviceContext()
        {
            disposed = false;
        }

        #region プロパティ
        /// <summary>
        /// デバイスコンテキストのハンドルを取得します。
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return this.handle;
            }
        }
        #endregion //プロパティ

        #region コンストラクタ
        /// <summary>
        /// DeviceContextを初期化します。
        /// </summary>
        /// <param name="handle">デバイスコンテキストのハンドル</param>
        public DeviceContext(IntPtr handle)
            : this()
        {
            this.handle = handle;
            // A wrapped DC is never released here, so no finalizer run is needed.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// DeviceContextを初期化します。
        /// </summary>
        /// <param name="handle">デバイスコンテキストを取得したいウィンドウのハンドル</param>
        /// <param name="clientArea">クライアント領域のデバイスコンテキストを取得するかどうか
        /// trueならクライアント領域，falseならウィンドウ全体のデバイスコンテキストを取得します。</param>
        public DeviceContext(IntPtr handle, bool clientArea)
            : this()
        {
            this.canDispose = true;
            this.windowHandle = handle;
            // The clientArea flag picks GetDC (client area) when true and GetWindowDC (whole window
            // with frame) when false.
            if (clientArea)
            {
                this.handle = GetDC(handle);
            }
            else
            {
                this.handle = GetWindowDC(handle);
            }
        }
        #endregion //コンストラクタ

        #region IDisposeable
        /// <summary>
        /// グラフィックスとその使用しているすべてのリソースを解放します。
        /// </summary>
        public void Dispose()
        {

            // The flag is set before ReleaseDC so that a second Dispose, or the finalizer after
            // Dispose, cannot release the same DC twice.
            if (this.canDispose == true && disposed == false)
            {
                this.disposed = true;
                ReleaseDC(this.windowHandle, this.handle);
                GC.SuppressFinalize(this);
            }
        }

        ~DeviceContext()
        {
            // Runs only for DCs obtained in the window constructor; the other constructor
            // suppresses finalization.
            Dispose();
        }
        #endregion
    }

    public class Pen : GraphicObject
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern IntPtr CreatePen(int fnPenStyle, int nWidth, int crColor);

        #region プライベートコンストラクタ
        private Pen()
        {}
        #endregion // プライベートコンストラクタ

        public Pen(IntPtr hPen)
        {
            this.handle = hPen;
        }

        public Pen(PenStyle fnPenStyle, int nWidth, System.Drawing.Color crColor)
        {
            // The colour is converted to COLORREF first; the created pen belongs to the caller,
            // who must delete it once it is no longer selected into any DC.
            this.handle = CreatePen((int)fnPenStyle, nWidth, ColorConverter.ColorToCOLORREF(crColor));
        }

        public new Pen SelectObject(IntPtr hDC)
        {
            // Returns the pen that was selected before, not this one.
            return new Pen(base.SelectObject(hDC).GraphicObjectHandle);
        }

        /// <summary>
        ///    Creates a logical pen that has the specified style, width, and color.
        ///The pen can subsequently be selected into a device context and used to
        ///draw lines and curves.
        /// </summary>
        /// <param name="fnPenStyle">Specifies the pen style. This parameter can be one
        ///of the values.

        ///Windows 95/98:    Versions prior to Windows 98 do not support all pen
        ///styles. For more information, see CreatePenEx.

        ///If fnPenStyle is PS_NULL, the   nWidth and crColor parameters are ignored.

        ///By default, the ending caps of lines drawn are round, the corners joining
        ///two lines are round, and the joins between two lines are round. You can use
        ///the ExtCreatePen function to specify different cap and join styles.</param>
        /// <param name="nWidth">Specifies the width, in logical units, of the pen. If
        ///the fnPenStyle parameter is PS_COSMETIC, this value must be 1. Otherwise, it
        ///specifies the width of the pen. If this value is 0, the pen is always drawn
        ///one pixel wide. (It would be expected in the latter case that the GetLastError
        ///Function return a value of 3.)</param>
        /// <param name="crColor">Specifies a color reference for the pen color.</param>
        /// <returns>If the function succeeds, the return value is a handle that identifies
        ///a logical pen.

        ///If the function fails, the return value is NULL.
        ///</returns>
        public static IntPtr CreatePen(PenStyle fnPenStyle, int nWidth, System.Drawing.Color crColor)
        {
            // Returns a raw handle that the caller owns; a zero handle means the call failed.
            return CreatePen((int)fnPenStyle, nWidth, ColorConverter.ColorToCOLORREF(crColor));
        }

        /// <summary>
        /// 白のペンを取得します。
        /// </summary>
        public static Pen GetWhitePen()
        {
            // Stock pens are shared system objects and must not be deleted.
            return new Pen(GetStockObject(StockObjects.WHITE_PEN));
        }
        /// <summary>
        /// 黒のペンを取得します。
        /// </summary>
        public static Pen GetBlackPen()
        {
            return new Pen(GetStockObject(StockObjects.BLACK_PEN));
        }
        /// <summary>
        /// 透明なペンを取得します。
        /// </summary>
        public static Pen GetNullPen()
        {
            return new Pen(GetStockObject(StockObjects.NULL_PEN));
        }
    }
}
