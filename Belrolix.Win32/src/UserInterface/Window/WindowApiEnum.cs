using System;

namespace Belrolix.Win32.UserInterface.Window
{
    /// <summary>
    /// ウィンドウメッセージです。
    /// </summary>
    [Serializable]
    public enum WindowMessage : uint
    {
        WM_CREATE = 0x0001, //ウィンドウ作成時
        /// <summary>
        /// These values are in no particular order; each member has its own fixed message number,
        /// so reordering the list does not change any value.
        /// </summary>
        WM_CLOSE = 0x0010,  //ウィンドウ消去時
        WM_DESTROY = 0x0002, //ウィンドウの破棄が行われた時
        WM_QUIT = 0x0012, //アプリケーション終了時

        WM_ACTIVATE = 0x0006, //ウィンドウのアクティベートとディアクティベート時
        WM_MOVE = 0x0003, //ウィンドウが移動した時
        WM_SIZE = 0x0005, //ウィンドウのサイズを変更した時

        WM_MOVING = 0x0216, //ウィンドウが移動中の時
        WM_SIZING = 0x0214, //ウィンドウのサイズ変更中

        WM_SETFOCUS = 0x0007, //ウィンドウがフォーカスを取得した時
        WM_KILLFOCUS = 0x0008, //ウィンドウがフォーカスを失った時

        WM_PAINT = 0x000F, //ウィンドウの内部描画要求があった時

        WM_KEYDOWN = 0x0100, //キーが押された時
        WM_KEYUP = 0x0101, //キーが離された時
        WM_CHAR = 0x0102, //文字を入力しようとしてキーが押された時

        WM_LBUTTONDOWN = 0x0201, //左ボタンが押された時
        WM_LBUTTONUP = 0x0202, //左ボタンが離された時
        WM_LBUTTONDBLCLK = 0x0203, //左ボタンをダブルクリックした時

        WM_MBUTTONDOWN = 0x0207, //中央ボタンが押された時
        WM_MBUTTONUP = 0x0208, //中央ボタンが離された時
        WM_MBUTTONDBLCLK = 0x0209, //中央ボタンをダブルクリックした時

        WM_RBUTTONDOWN = 0x0204, //右ボタンが押された時
        WM_RBUTTONUP = 0x0205, //右ボタンが離された時
        WM_RBUTTONDBLCLK = 0x0206, //右ボタンをダブルクリックした時

        WM_MOUSEMOVE = 0x0200, //マウスカーソルが移動した時
        WM_MOUSEWHEEL = 0x020A, //マウスホイールを回転させた時
    }

    /// <summary>
    /// ウィンドウスタイルを指定します。
    /// </summary>
    [Serializable, Flags]
    public enum WindowStyle : uint
    {
        WS_CHILD = 0x40000000, //	子ウィンドウを作成します。
        WS_BORDER = 0x00800000, //	境界を描画します。
        WS_CAPTION = 0x00C00000, //タイトルバーを持つ境界を描画します(WS_BORDER スタイルを含みます)。
        WS_POPUP = 0x80000000, //	ポップアップ ウィンドウを作成します。
        /// <summary>
        /// Several members share a value (for example WS_CHILD and WS_CHILDWINDOW, WS_ICONIC and
        /// WS_MINIMIZE); converting a value back to a name can return either one.
        /// </summary>
        WS_CHILDWINDOW = 0x40000000, //WS_CHILD と同じです。
        WS_CLIPCHILDREN = 0x02000000, //親ウィンドウのクリッピングを実行します。ウィンドウを作成する時や親ウィンドウを作成した時にのみこのスタイルを使います。
        WS_CLIPSIBLINGS = 0x04000000, //子ウィンドウのクリッピングを実行します。
        WS_DISABLED = 0x08000000, //	ウィンドウは作成時は無効になっています。
        WS_DLGFRAME = 0x00400000, //	ダイアログ ボックスのような境界を持つウィンドウを作成します。
        WS_GROUP = 0x00020000, //WS_TABSTOP と一緒に指定されたコントロールをグループにします。

        WS_TABSTOP = 0x00010000, //Tab キーが押された時に、このウィンドウはフォーカスを得ます。
        WS_HSCROLL = 0x00100000, //	水平スクロールバーを持つウィンドウを作成します。

        WS_ICONIC = 0x20000000, //	WS_MINIMIZE スタイルを使って最小化するのと等しいスタイルを作成します。
        WS_MAXIMIZE = 0x01000000, //	作成時に最大化するウィンドウを作成します。

        /// <summary>
        /// 0x00010000 is the same bit as WS_TABSTOP, and WS_MINIMIZEBOX shares its bit with
        /// WS_GROUP; which one applies depends on the window type.
        /// </summary>
        WS_MAXIMIZEBOX = 0x00010000, //	最大化ボタンを持つウィンドウを作ります。WS_EX_CONTEXTHELP スタイルと共に指定してはいけません。
        WS_SYSMENU = 0x00080000, //	コントロールメニューボックスを持つウィンドウを作成します(WS_CAPTION スタイルを指定しなければいけません)
        /// <summary>
        /// An extended style value placed in the basic style enum; it belongs with the extended
        /// style bits.
        /// </summary>
        WS_EX_CONTEXTHELP = 0x00000400, //	拡張スタイル。疑問符のあるコンテキスト ヘルプ ボタンをウィンドウのタイトルバーに組み込みます。WS_MAXIMIZEBOX または WS_MINIMIZEBOX スタイルと共に指定してはいけません。

        WS_MINIMIZE = 0x20000000, //作成時に最小化されたウィンドウを作成します。
        WS_MINIMIZEBOX = 0x00020000, //最小化ボタンを持つウィンドウを作ります。WS_EX_CONTEXTHELP スタイルと共に指定してはいけません。

        WS_OVERLAPPED = 0x00000000, //オーバーラップ ウィンドウを作ります。オーバーラップ ウィンドウは通常、境界とタイトルバーを持っています。
        WS_TILED = 0x00000000, //WS_OVERLAPPED と同じです

        /// <summary>
        /// Uses WS_THICKFRAME, which is declared further down; C# allows enum members to refer to
        /// later members.
        /// </summary>
        WS_OVERLAPPEDWINDOW = (WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX), //WS_TILED ウィンドウと等しいスタイルを作成します。
        WS_POPUPWINDOW = (WS_POPUP | WS_BORDER | WS_SYSMENU), //ポップアップ ウィンドウを作ります。
        WS_SIZEBOX = 0x00040000, //サイズ変更できる境界を持つウィンドウを作ります。

        WS_THICKFRAME = 0x00040000, //WS_SIZEBOX と同じです。
        WS_TILEDWINDOW = (WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX), //WS_OVERLAPPEDWINDOW と同じです。
        WS_VISIBLE = 0x10000000, //ウィンドウは作成時に表示されます。
        WS_VSCROLL = 0x00200000, //垂直スクロールバーを持つウィンドウを作成します。
    }

    /// <summary>
    /// 拡張ウィンドウスタイルを指定します。
    /// </summary>
    [Serializable, Flags]
    public enum WindowStyleExtra : uint
    {
        /// <summary>
        /// A basic style bit placed among the extended ones.
        /// </summary>
        WS_CLIPSIBLINGS = 0x04000000, //子ウィンドウのクリッピングを実行します。
        WS_EX_ACCEPTFILES = 0x00000010, //ドラッグのアイテムを受け入れます。
        WS_EX_APPWINDOW = 0x00040000, //最高レベルのウィンドウをタスクバーに置きます。

        WS_EX_CLIENTEDGE = 0x00000200, //凹んだ感じの境界線を持つウィンドウを作ります。
        WS_EX_CONTEXTHELP = 0x00000400, //疑問符のあるコンテキスト ヘルプ ボタンをウィンドウのタイトルバーに組み込みます。
        WS_EX_CONTROLPARENT = 0x00010000, //Tab キーを使って子ウィンドウ間でフォーカスを移動できます。

        WS_EX_DLGMODALFRAME = 0x00000001, //ダブル境界ウィンドウを作ります。
        WS_EX_LEFT = 0x00000000, //左揃えのプロパティを持つウィンドウを作ります。
        WS_EX_LEFTSCROLLBAR = 0x00004000, //ウィンドウの左境界に垂直スクロールバーを置きます。
        WS_EX_LTRREADING = 0x00000000, //テキストを左から右へ表示します。

        WS_EX_MDICHILD = 0x00000040, //MDI 子ウィンドウを作ります。
        WS_EX_NOPARENTNOTIFY = 0x00000004, //ウィンドウが作成または破棄する時、親ウィンドウに WM_PARENTNOTIFY メッセージを送りません。

        WS_EX_OVERLAPPEDWINDOW = 0x00000300, //WS_EX_CLIENTEDGE と WS_EX_WINDOWEDGE を組み合わせたスタイルです。

        WS_EX_PALETTEWINDOW = 0x00000188, //WS_EX_WINDOWEDGE と WS_EX_TOOLWINDOW と WS_EX_TOPMOST を組み合わせたスタイルです。

        WS_EX_RIGHT = 0x00001000, //右揃えのプロパティを持つウィンドウを作ります。
        WS_EX_TOPMOST = 0x00000008, //他のすべてのウィンドウの前面にあるウィンドウを作ります。

        /// <summary>
        /// A basic style bit; among extended styles it has the same value as WS_EX_APPWINDOW's
        /// neighbour range and must not be mixed in as an extended flag.
        /// </summary>
        WS_MINIMIZEBOX = 0x00020000, //最小化ボタンを持つウィンドウを作ります。WS_EX_CONTEXTHELP スタイルと共に指定してはいけません。
    }

    /// <summary>
    /// ウィンドウ間の関係の種類です。
    /// </summary>
    [Serializable]
    public enum WindowRelationshipType : uint
    {
        GW_CHILD 		= 5U,
        GW_ENABLEDPOPUP 	= 6U,
        GW_HWNDFIRST 	= 0U,
        GW_HWNDLAST 	= 1U,
        GW_HWNDNEXT	= 2U,
        GW_HWNDPREV 	= 3U,
        /// <summary>
        /// Used by SetSize to tell an owned top-level window from a real child window.
        /// </summary>
        GW_OWNER	= 4U,
    }
}
