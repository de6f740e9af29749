namespace Belrolix.Win32.Graphics
{
    /// <summary>
    /// ペンの種類です。
    /// </summary>
    public enum PenStyle : int
    {
        /// <summary>
        /// 実線
        /// </summary>
        PS_SOLID = 0,
        /// <summary>
        /// -------
        /// </summary>
        PS_DASH = 1,
        /// <summary>
        /// .......
        /// </summary>
        PS_DOT = 2,
        /// <summary>
        /// _._._._
        /// </summary>
        PS_DASHDOT = 3,
        /// <summary>
        /// _.._.._
        /// </summary>
        PS_DASHDOTDOT = 4,
        /// <summary>
        /// 見えない
        /// </summary>
        PS_NULL = 5,
        /// <summary>
        /// 閉じた図形内部にある線を書く
        /// </summary>
        PS_INSIDEFRAME = 6
    }

    /// <summary>
    /// ストックオブジェクトの種類です。
    /// </summary>
    public enum StockObjects : int
    {
        WHITE_BRUSH = 0,
        LTGRAY_BRUSH = 1,
        GRAY_BRUSH = 2,
        DKGRAY_BRUSH = 3,
        BLACK_BRUSH = 4,
        NULL_BRUSH = 5,
        /// <summary>
        /// An alias, so the same stock object is returned under both names.
        /// </summary>
        HOLLOW_BRUSH = NULL_BRUSH,
        WHITE_PEN = 6,
        BLACK_PEN = 7,
        NULL_PEN = 8,
        ANSI_FIXED_FONT = 11,
        ANSI_VAR_FONT = 12,
        DEFAULT_GUI_FONT = 17,
        OEM_FIXED_FONT = 10,
        SYSTEM_FONT = 13,
        SYSTEM_FIXED_FONT = 16,
        DEFAULT_PALETTE = 15
    }

    /// <summary>
    /// ラスタオペレーションモードです。
    /// </summary>
    public enum RasterOperation2Mode
    {
        /// <summary>
        /// SetROP2 mix modes run from 1 to 16; 0 is not a mode and is what a failed call returns.
        /// </summary>
        R2_BLACK = 1, // Pixel is always 0.
        R2_COPYPEN = 13, // Pixel is the pen color.
        R2_MASKNOTPEN = 3, // Pixel is a combination of the colors common to both the screen and the inverse of the pen.
        R2_MASKPEN = 9, // Pixel is a combination of the colors common to both the pen and the screen.
        R2_MASKPENNOT = 5, // Pixel is a combination of the colors common to both the pen and the inverse of the screen.
        R2_MERGENOTPEN = 12, // Pixel is a combination of the screen color and the inverse of the pen color.
        R2_MERGEPEN = 15, // Pixel is a combination of the pen color and the screen color.
        R2_MERGEPENNOT = 14, // Pixel is a combination of the pen color and the inverse of the screen color.
        R2_NOP = 11, // Pixel remains unchanged.
        R2_NOT = 6, // Pixel is the inverse of the screen color.
        R2_NOTCOPYPEN = 4, // Pixel is the inverse of the pen color.
        R2_NOTMASKPEN = 8, // Pixel is the inverse of the R2_MASKPEN color.
        R2_NOTMERGEPEN = 2, // Pixel is the inverse of the R2_MERGEPEN color.
        R2_NOTXORPEN = 10, // Pixel is the inverse of the R2_XORPEN color.
        R2_WHITE = 16, // Pixel is always 1.
        R2_XORPEN = 7, // Pixel is a combination of the colors in the pen and in the screen, but not in both.
    }

    /// <summary>
    /// BitBlt用のラスタオペレーションです。
    /// </summary>
    public enum RasterOperationMode
    {
        /// <summary>
        /// The full 32-bit ROP codes, where the operation index and its encoding are combined;
        /// BitBlt needs the whole value, not just the index.
        /// </summary>
        SRCCOPY = 0x00CC0020, // dest = source
        SRCPAINT = 0x00EE0086, // dest = source OR dest
        SRCAND = 0x008800C6, // dest = source AND dest
        SRCINVERT = 0x00660046, // dest = source XOR dest
        SRCERASE = 0x00440328, // dest = source AND (NOT dest )
        NOTSRCCOPY = 0x00330008, // dest = (NOT source)
        NOTSRCERASE = 0x001100A6, // dest = (NOT src) AND (NOT dest)
        MERGECOPY = 0x00C000CA, // dest = (source AND pattern)
        MERGEPAINT = 0x00BB0226, // dest = (NOT source) OR dest
        PATCOPY = 0x00F00021, // dest = pattern
        PATPAINT = 0x00FB0A09, // dest = DPSnoo
        PATINVERT = 0x005A0049, // dest = pattern XOR dest
        DSTINVERT = 0x00550009, // dest = (NOT dest)
        BLACKNESS = 0x00000042, // dest = BLACK
        WHITENESS = 0x00FF0062, // dest = WHITE
    }
}
