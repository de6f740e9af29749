/*
 * Holds a raw GDI object handle in a protected field that subclasses fill, and exposes gdi32
 * SelectObject, DeleteObject and GetStockObject both as static externs and as thin wrappers.
 * Selecting an object returns the handle that was selected before, wrapped in a new GraphicObject.
 * Nothing here deletes a handle automatically, so DeleteObject has to be called explicitly.
 */
using System;

namespace Belrolix.Win32.Graphics
{
    /// <summary>
    /// unmanaged CのGDIオブジェクトのクラスです。
    /// </summary>
    public class GraphicObject
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(
IntPtr hDC, IntPtr hGDIObj);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hGDIObj);

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern IntPtr GetStockObject(int fnObject);

        #region フィールド

        /// <summary>
        /// Set by derived constructors; the parameterless base constructor leaves it at
        /// IntPtr.Zero.
        /// </summary>
        protected IntPtr handle;   // ハンドル

        #endregion // フィールド

        #region プロパティ

        /// <summary>
        /// 格納されたgdi objのハンドルを取得します。
        /// </summary>
        public IntPtr GraphicObjectHandle
        {
            get
            {
                return this.handle;
            }
        }

        #endregion // プロパティ

        #region コンストラクタ
        protected GraphicObject()
        {

        }

        #region IntPtr handle
        /// <summary>
        /// GraphicObjectを生成します。
        /// </summary>
        /// <param name="handle">格納するgdi objのハンドル</param>
        protected GraphicObject(IntPtr handle)
        {
            this.handle = handle;
        }
        #endregion
        #endregion // コンストラクタ

        #region メソッド

        #region API

        public bool DeleteObject()
        {
            return DeleteObject(this.handle);
        }
        #endregion

        #endregion // メソッド

        public virtual GraphicObject SelectObject(IntPtr hDC)
        {
            // The returned object wraps the previously selected handle, which a caller can select
            // again to restore the device context.
            return new GraphicObject(SelectObject(hDC, this.handle));
        }

        public static IntPtr GetStockObject(StockObjects fnObject)
        {
            return GetStockObject((int)fnObject);
        }
    }
}
