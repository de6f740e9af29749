/*
 * Holds one window message (target window handle, message number, two parameters and a result) and
 * delivers it through user32. Send blocks until the window procedure returns and keeps its return
 * value in Result, while Post only queues the message and returns. Static extern overloads expose
 * SendMessage and PostMessage with IntPtr or string parameters in Auto, Ansi and Unicode forms.
 * Every string parameter of the post overloads goes through PostedStringMarshaler, so its native
 * copy is still valid while the message waits in the queue. Further static overloads take int,
 * uint or WindowMessage arguments and convert them to the extern signature.
 */
using System;

namespace Belrolix.Win32.UserInterface.Window
{
    /// <summary>
    /// ウィンドウプロシージャのメッセージを格納するクラスです。
    /// </summary>
    public class Message
    {
        #region SendMessage

        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", SetLastError = true)]
        public static extern IntPtr SendMessage(
    IntPtr hwnd,
    uint msg,
    IntPtr wParam,
    IntPtr lParam
);
        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SendMessage(
    IntPtr hwnd,
    uint msg,
    string wParam,
    IntPtr lParam
);
        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SendMessage(
    IntPtr hwnd,
    uint msg,
    IntPtr wParam,
    string lParam
);
        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SendMessage(
    IntPtr hwnd,
    uint msg,
    string wParam,
    string lParam
);

        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr SendMessageA(
    IntPtr hwnd,
    uint msg,
    string wParam,
    IntPtr lParam
);
        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr SendMessageA(
    IntPtr hwnd,
    uint msg,
    IntPtr wParam,
    string lParam
);
        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr SendMessageA(
    IntPtr hwnd,
    uint msg,
    string wParam,
    string lParam
);

        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr SendMessageW(
    IntPtr hwnd,
    uint msg,
    string wParam,
    IntPtr lParam
);
        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr SendMessageW(
    IntPtr hwnd,
    uint msg,
    IntPtr wParam,
    string lParam
);
        /// <summary>
        /// 指定したウィンドウのウィンドウ プロシージャに、メッセージを送ります。関数は、
        /// ウィンドウ プロシージャがメッセージを処理するまで戻りません。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr SendMessageW(
    IntPtr hwnd,
    uint msg,
    string wParam,
    string lParam
);
        #endregion

        #region PostMessage

        /// <summary>
        /// 指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", SetLastError = true)]
        public static extern bool PostMessage(
IntPtr hwnd,
uint msg,
IntPtr wParam,
IntPtr lParam
);
        /// <summary>
        ///  指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern bool PostMessage(
    IntPtr hwnd,
    uint msg,
    IntPtr wParam,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Auto")] string lParam
);
        /// <summary>
        ///  指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern bool PostMessage(
    IntPtr hwnd,
    uint msg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Auto")] string wParam,
    IntPtr lParam
);
        /// <summary>
        ///  指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern bool PostMessage(
    IntPtr hwnd,
    uint msg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Auto")] string wParam,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Auto")] string lParam
);

        /// <summary>
        /// 指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern bool PostMessageA(
    IntPtr hwnd,
    uint msg,
    IntPtr wParam,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Ansi")] string lParam
);

        /// <summary>
        /// 指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern bool PostMessageA(
    IntPtr hwnd,
    uint msg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Ansi")] string wParam,
    IntPtr lParam
);

        /// <summary>
        /// 指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern bool PostMessageA(
    IntPtr hwnd,
    uint msg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Ansi")] string wParam,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Ansi")] string lParam
);

        /// <summary>
        /// 指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern bool PostMessageW(
IntPtr hwnd,
uint msg,
IntPtr wParam,
[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Unicode")] string lParam
);

        /// <summary>
        /// 指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern bool PostMessageW(
    IntPtr hwnd,
    uint msg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Unicode")] string wParam,
    IntPtr lParam
);

        /// <summary>
        /// 指定したウィンドウに関連づけられたメッセージ キューの終わりに、メッセージをポストします。
        /// 関数は、メッセージをポストし、対応するウィンドウ プロシージャがメッセージを処理するの
        /// を待たずに返ります。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        public static extern bool PostMessageW(
    IntPtr hwnd,
    uint msg,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Unicode")] string wParam,
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PostedStringMarshaler), MarshalCookie = "Unicode")] string lParam
);

        /// <summary>
        /// PostMessage に渡す文字列を、呼び出しから戻った後も残るアンマネージメモリにコピーするマーシャラーです。
        /// PostMessage はウィンドウプロシージャがメッセージを処理するのを待たずに返るため、戻った時点で
        /// 文字列のメモリを解放すると、ウィンドウプロシージャは解放済みのメモリを読むことになります。
        /// コピーしたメモリは、メッセージを受け取ったウィンドウプロシージャが Marshal.FreeHGlobal で解放します。
        /// </summary>
        private class PostedStringMarshaler : System.Runtime.InteropServices.ICustomMarshaler
        {
            /// <summary>
            /// Cookie text taken from the MarshalCookie of the parameter: "Auto" for PostMessage,
            /// "Ansi" for PostMessageA and "Unicode" for PostMessageW. It decides which
            /// Marshal.StringToHGlobal conversion MarshalManagedToNative uses.
            /// </summary>
            private readonly string charSet;

            /// <summary>
            /// Private, so instances come only from GetInstance, the static factory the interop
            /// runtime looks up on a custom marshaler.
            /// </summary>
            private PostedStringMarshaler(string charSet)
            {
                this.charSet = charSet;
            }

            /// <summary>
            /// The interop runtime calls this with the MarshalCookie string of the parameter being
            /// marshaled; each call here builds a new marshaler that remembers that cookie.
            /// </summary>
            public static System.Runtime.InteropServices.ICustomMarshaler GetInstance(string cookie)
            {
                return new PostedStringMarshaler(cookie);
            }

            /// <summary>
            /// Runs for each string argument before the native call and returns a pointer to a
            /// newly allocated HGlobal block holding the null-terminated text. That pointer is the
            /// value the window procedure receives as wParam or lParam, so posting two strings
            /// allocates two separate blocks.
            /// </summary>
            public IntPtr MarshalManagedToNative(object managedObj)
            {
                // The cookie comparison is exact and case-sensitive; "ansi" in lower case would
                // not match the first case and would fall to the default branch.
                switch (this.charSet)
                {
                    // One byte per character in the system ANSI code page, matching the A entry
                    // points that read narrow strings.
                    case "Ansi":
                        return System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi((string)managedObj);
                    // UTF-16 text, two bytes per character plus a two-byte terminator, matching
                    // the W entry points.
                    case "Unicode":
                        return System.Runtime.InteropServices.Marshal.StringToHGlobalUni((string)managedObj);
                    // Reached for "Auto" and for any other cookie; it uses the platform default
                    // character set, which keeps the encoding in step with CharSet.Auto on the
                    // PostMessage declarations that choose between the A and W entry points.
                    default:
                        return System.Runtime.InteropServices.Marshal.StringToHGlobalAuto((string)managedObj);
                }
            }

            /// <summary>
            /// The runtime calls this after the native call returns; because the body is empty, the
            /// pointer handed out by MarshalManagedToNative stays valid after PostMessage has
            /// returned.
            /// </summary>
            public void CleanUpNativeData(IntPtr pNativeData)
            {
                // 解放はメッセージを受け取ったウィンドウプロシージャが行います。
            }

            /// <summary>
            /// Only the managed-to-native direction is used, since the strings are input
            /// parameters; nothing is converted back, so this returns null.
            /// </summary>
            public object MarshalNativeToManaged(IntPtr pNativeData)
            {
                return null;
            }

            /// <summary>
            /// This marshaler allocates nothing on the managed side, so there is nothing to release
            /// here.
            /// </summary>
            public void CleanUpManagedData(object managedObj)
            {
            }

            /// <summary>
            /// -1 is the value ICustomMarshaler expects when the marshaled type is a reference type
            /// such as string rather than a fixed-size value type.
            /// </summary>
            public int GetNativeDataSize()
            {
                return -1;
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// Target window for Send and Post. It is settable, so one Message object can be aimed at
        /// another window between calls.
        /// </summary>
        private IntPtr handle;
        /// <summary>
        /// ウィンドウのハンドル値を取得or設定します。
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return this.handle;
            }
            set
            {
                this.handle = value;
            }
        }

        /// <summary>
        /// Message number passed unchanged to SendMessage or PostMessage; a WindowMessage value can
        /// be cast to it without loss because that enum is based on uint.
        /// </summary>
        private uint msg;
        /// <summary>
        /// ウィンドウに送られてくるメッセージを取得します。
        /// </summary>
        public uint Msg
        {
            get
            {
                return this.msg;
            }
            set
            {
                this.msg = value;
            }
        }

        /// <summary>
        /// First message parameter. It is pointer-sized, so in a 64-bit process it can carry a full
        /// 64-bit value or a pointer.
        /// </summary>
        private IntPtr wParam;
        /// <summary>
        /// メッセージの第1引数を取得Or設定します。
        /// </summary>
        public IntPtr WParam
        {
            get
            {
                return this.wParam;
            }
            set
            {
                this.wParam = value;
            }
        }

        /// <summary>
        /// Second message parameter, pointer-sized like wParam and passed in the same position to
        /// the extern call.
        /// </summary>
        private IntPtr lParam;
        /// <summary>
        /// メッセージの第2引数を取得Or設定します。
        /// </summary>
        public IntPtr LParam
        {
            get
            {
                return this.lParam;
            }
            set
            {
                this.lParam = value;
            }
        }

        /// <summary>
        /// Value returned by the last Send. SetMessage resets it to IntPtr.Zero, and Post never
        /// changes it.
        /// </summary>
        private IntPtr result;
        /// <summary>
        /// メッセージの戻り値を取得Or設定します。
        /// </summary>
        public IntPtr Result
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }
        #endregion // プロパティ

        #region コンストラクタ
        /// <summary>
        /// Leaves every field at its default (IntPtr.Zero for the handles and parameters, 0 for the
        /// message number) until SetMessage or the property setters fill them.
        /// </summary>
        public Message()
        {

        }
        /// <summary>
        /// Goes through SetMessage so that Result also starts at IntPtr.Zero.
        /// </summary>
        public Message(IntPtr handle, uint msg, IntPtr wParam, IntPtr lParam)
        {
            SetMessage(handle, msg, wParam, lParam);
        }
        #endregion // コンストラクタ

        #region メソッド
        /// <summary>
        /// メッセージに値を格納します。
        /// </summary>
        /// <param name="handle">ウィンドウのハンドル値</param>
        /// <param name="msg">ウィンドウに送られたメッセージ</param>
        /// <param name="wParam">メッセージの第1引数</param>
        /// <param name="lParam">メッセージの第2引数</param>
        public void SetMessage(IntPtr handle, uint msg, IntPtr wParam, IntPtr lParam)
        {
            this.handle = handle;
            this.msg = msg;
            this.wParam = wParam;
            this.lParam = lParam;
            // Clearing the result keeps a value from an earlier Send from appearing as the answer
            // to the newly stored message.
            this.result = IntPtr.Zero;
        }

        /// <summary>
        /// 格納したメッセージで、ウィンドウプロシージャにメッセージを送ります。
        /// </summary>
        /// <returns>送ったメッセージの戻り値</returns>
        public IntPtr Send()
        {
            // All four arguments are IntPtr and uint, so this binds to the extern IntPtr overload
            // with no string marshaling. The call blocks until the target window procedure
            // returns, and its return value is kept in Result for later reads.
            this.result = SendMessage(this.handle, this.msg, this.wParam, this.lParam);
            return this.result;
        }

        /// <summary>
        /// 格納したメッセージで、ウィンドウプロシージャにメッセージをPOSTします。
        /// </summary>
        /// <returns></returns>
        public bool Post()
        {
            // Binds to the extern IntPtr overload, so no string is copied. The bool only tells
            // whether the message was queued, and Result is left as it was.
            return PostMessage(this.handle, this.msg, this.wParam, this.lParam);
        }

        #endregion // メソッド

        /// <summary>
        /// 全トップレベルウィンドウへの送信を表すハンドル値です。
        /// </summary>
        private static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);

        #region メッセージ送受信
        /// <summary>
        /// Casting msg to uint and the parameters to IntPtr selects the extern overload instead of
        /// this one. In an unchecked context a negative msg wraps, so -1 becomes 0xFFFFFFFF, and a
        /// negative parameter is sign-extended, so -1 becomes an all-ones IntPtr.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hwnd, int msg, int wParam, int lParam)
        {
            return SendMessage(hwnd, (uint)msg, (IntPtr)wParam, (IntPtr)lParam);
        }
        /// <summary>
        /// Without the IntPtr casts this call would bind back to this same overload and recurse
        /// without end; the casts route it to the extern.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hwnd, uint msg, int wParam, int lParam)
        {
            return SendMessage(hwnd, msg, (IntPtr)wParam, (IntPtr)lParam);
        }
        /// <summary>
        /// The cast keeps the numeric value of the enum member; for example, WM_PAINT becomes
        /// 0x000F before it reaches the extern.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hwnd, WindowMessage msg, int wParam, int lParam)
        {
            return SendMessage(hwnd, (uint)msg, (IntPtr)wParam, (IntPtr)lParam);
        }
        /// <summary>
        /// The parameters are already pointer-sized, so only the message number is converted.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hwnd, WindowMessage msg, IntPtr wParam, IntPtr lParam)
        {
            return SendMessage(hwnd, (uint)msg, wParam, lParam);
        }

        /// <summary>
        /// Post counterpart of the int SendMessage helper, with the same wrap and sign-extension
        /// rules. It returns as soon as the message is queued and does not wait for the window
        /// procedure.
        /// </summary>
        public static bool PostMessage(IntPtr hwnd, int msg, int wParam, int lParam)
        {
            return PostMessage(hwnd, (uint)msg, (IntPtr)wParam, (IntPtr)lParam);
        }
        /// <summary>
        /// As with the matching SendMessage helper, the IntPtr casts keep this from calling itself
        /// and send it to the extern PostMessage.
        /// </summary>
        public static bool PostMessage(IntPtr hwnd, uint msg, int wParam, int lParam)
        {
            return PostMessage(hwnd, msg, (IntPtr)wParam, (IntPtr)lParam);
        }
        /// <summary>
        /// The enum value is converted to its uint number and the int parameters are widened to
        /// IntPtr before the message is queued.
        /// </summary>
        public static bool PostMessage(IntPtr hwnd, WindowMessage msg, int wParam, int lParam)
        {
            return PostMessage(hwnd, (uint)msg, (IntPtr)wParam, (IntPtr)lParam);
        }
        /// <summary>
        /// Only the message number is converted; the IntPtr parameters pass through to the extern
        /// unchanged.
        /// </summary>
        public static bool PostMessage(IntPtr hwnd, WindowMessage msg, IntPtr wParam, IntPtr lParam)
        {
            return PostMessage(hwnd, (uint)msg, wParam, lParam);
        }
        #endregion
    }
}
