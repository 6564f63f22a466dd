/*
 * Wraps a native signature-pad library behind one object that picks the right exported function
 * for each device model by switching on a DEVICE_TYPE_ID value. Init stores the message window
 * handle, builds the two callback delegates and opens the device. SetCanvas, Uninit and the pen,
 * clear, save, size and clip wrappers then dispatch to that model's import. Status and real-time
 * data callbacks from native code become posted window messages whose ids come from
 * RegisterWindowMessage, so the window given to Init receives them. LOWORD and HIWORD split a
 * 32-bit message parameter into its two halves.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GarnoBex
{
    /// <summary>
    /// One instance holds the message window and the two callback delegates for the device it
    /// opened, while the two message ids are static and shared by every instance. Each public
    /// wrapper takes the device id again instead of remembering it, so callers must pass the same
    /// id they gave Init.
    /// </summary>
    internal class ImportDll
    {
        /// <summary>
        /// These two strings are the names handed to RegisterWindowMessage. Static field
        /// initialisers run in textual order, so these must stay above the two code fields below;
        /// moved after them, RegisterWindowMessage would be called while they are still null.
        /// </summary>
        static String StatusMessage = "StatusMessage";
        static String RealTimeDataMessage = "RealTimeDataMessage";
        /// <summary>
        /// Both ids are computed once, when the type is first used, and do not change afterwards.
        /// RegisterWindowMessage returns the same id for the same string in every process of the
        /// session, so a window procedure can compare incoming message numbers with these values. A
        /// zero result signals a failed registration and is stored unchanged.
        /// </summary>
        public static uint StatusMessageCode = RegisterWindowMessage(StatusMessage);
        public static uint RealTimeDataCode = RegisterWindowMessage(RealTimeDataMessage);

        /// <summary>
        /// PostMessage puts the message in the queue of the thread that owns the window and returns
        /// at once, so a native callback does not wait for the window to handle it. Both callers
        /// below ignore its result.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// SetLastError lets a caller read the Win32 error through Marshal.GetLastWin32Error after
        /// a zero result; CharSet.Auto resolves to the wide-character export on current Windows.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern uint RegisterWindowMessage(String lpString);

        /// <summary>
        /// Every device import below names this library. It is loaded on the first call to any of
        /// those imports, so a missing file surfaces then as a DllNotFoundException, not when the
        /// class is first touched.
        /// </summary>
        const String PPSignToolSDK = "PPSignToolSDK.dll";

        /// <summary>
        /// Callback function for getting real time signature status.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void NOTIFYSIGNSTATUS(Int32 iStatus);
        /// <summary>
        /// The delegate is kept in a field so it stays reachable for as long as this object lives;
        /// the native library holds only a function pointer, and a delegate freed by the garbage
        /// collector would leave that pointer dangling. Init creates it and SetCanvas registers it
        /// again.
        /// </summary>
        private NOTIFYSIGNSTATUS _StatucCallback;
        /// <summary>
        /// Callback function for getting real time points data.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void NOTIFYREALTIMESIGNDATA(IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Same lifetime rule as the status delegate: created in Init, reused by SetCanvas, and
        /// kept alive by this field while native code may still call it.
        /// </summary>
        private NOTIFYREALTIMESIGNDATA _RealDataCallback;

        /// <summary>
        /// Main Window Handle.
        /// </summary>
        private IntPtr MainWindowHandle = IntPtr.Zero;

        #region "Import Functions for PPL398_DEVICE"

        /// <summary>
        /// ExactSpelling makes the runtime look up this exact export name without also trying A or
        /// W suffixed names. The bool result is marshalled as a four-byte Win32 BOOL, where any
        /// nonzero value reads as true.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool PPL398_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        /// <summary>
        /// This import is private and reached only through Uninit and SetCanvas; its 64-bit result
        /// is returned by Uninit unchanged.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 PPL398_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL398_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL398_SetPenColor(DEVICE_TYPE_ID deviceID, uint ulR, uint ulG, uint ulB);

        /// <summary>
        /// CharSet.Unicode marshals the StringBuilder as a UTF-16 buffer, so the file name reaches
        /// native code as a wide string; every SaveDrawingImage import in this class uses the same
        /// setting.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPL398_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        /// <summary>
        /// Registers the status delegate with native code, and the MarshalAs attribute passes it as
        /// a plain function pointer. Init and SetCanvas do not read the returned value.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 PPL398_SignatureStatusCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYSIGNSTATUS pStatus);

        /// <summary>
        /// Registers the real-time data delegate; native code calls it with two pointer-sized
        /// values that RealTimeDataCallback forwards as the message's wParam and lParam.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 PPL398_RealTimeSignatureDataCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYREALTIMESIGNDATA pfnRealTimeSignDataCallback);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 PPL398_Clear(DEVICE_TYPE_ID deviceID);

        /// <summary>
        /// Returns a packet count as int; GetSize widens it to Int64 for every device model.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL398_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        /// <summary>
        /// bClipBlank is an int flag and the two margins are unsigned; SetSaveCenterImageClip
        /// passes 1, 0 and 0 here for every model.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL398_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Boolean PPL398_IsTheDeviceWithLCD(DEVICE_TYPE_ID deviceID);
        #endregion

        #region "Import Functions for PPW300_DEVICE PPO300_DEVICE"

        /// <summary>
        /// The PPW300 set matches PPL398's pen, clear, save, callback, count and clip calls, adds a
        /// pen-style call, and returns int from UnInitialDevice, which Uninit widens to Int64.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool PPW300_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPW300_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPW300_SetPenColor(DEVICE_TYPE_ID deviceID, uint ulR, uint ulG, uint ulB);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPW300_SetPenStyle(DEVICE_TYPE_ID deviceID, uint ulPenID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPW300_Clear(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPW300_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPW300_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPW300_SignatureStatusCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYSIGNSTATUS pStatus);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int64 PPW300_RealTimeSignatureDataCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYREALTIMESIGNDATA pfnRealTimeSignDataCallback);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPW300_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPW300_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);
        #endregion

        #region "Import Functions for PPL500_DEVICE"

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool PPL500_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        /// <summary>
        /// UnInitialDevice is declared with an IntPtr result, so Uninit converts it with ToInt64;
        /// in a 32-bit process that conversion sign-extends the 32-bit value.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr PPL500_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        /// <summary>
        /// PPL500 also exports a canvas-size call, but Init and SetCanvas size this model through
        /// PPL500_InitialDevice instead.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern Int64 PPL500_SetCanvasSize(DEVICE_TYPE_ID deviceID, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPL500_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPL500_SignatureStatusCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYSIGNSTATUS pStatus);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int64 PPL500_RealTimeSignatureDataCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYREALTIMESIGNDATA pfnRealTimeSignDataCallback);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL500_Clear(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL500_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL500_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL500_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);
        #endregion

        #region "Import Functions for PPL501F_DEVICE"

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool PPL501F_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr PPL501F_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL501F_SetPenColor(DEVICE_TYPE_ID deviceID, uint ulR, uint ulG, uint ulB);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL501F_SetPenStyle(DEVICE_TYPE_ID deviceID, uint ulPenID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL501F_Clear(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPL501F_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPL501F_SignatureStatusCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYSIGNSTATUS pStatus);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL501F_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int64 PPL501F_RealTimeSignatureDataCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYREALTIMESIGNDATA pfnRealTimeSignDataCallback);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL501F_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL501F_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);
        #endregion

        #region "Import Functions for PPNature_DEVICE"

        /// <summary>
        /// Unlike the other models, initialisation takes only the window handle and returns a
        /// pointer-sized value. Init and SetCanvas convert it with ToInt32, treat zero or more as
        /// success, and then set the size through PPNature_SetCanvasSize.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr PPNature_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern Int64 PPNature_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        /// <summary>
        /// Receives the canvas origin and size after PPNature_InitialDevice has succeeded; Init and
        /// SetCanvas always pass origin 0,0.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern Int64 PPNature_SetCanvasSize(DEVICE_TYPE_ID deviceID, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPNature_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPNature_Clear(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPNature_SetPenColor(DEVICE_TYPE_ID deviceID, uint ulR, uint ulG, uint ulB);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPNature_SetPenStyle(DEVICE_TYPE_ID deviceID, uint ulPenID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPNature_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPNature_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPNature_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);
        #endregion

        #region "Import Functions for PPLC700_DEVICE"

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool PPLC700_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPLC700_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPLC700_SetPenColor(DEVICE_TYPE_ID deviceID, uint ulR, uint ulG, uint ulB);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPLC700_SetPenStyle(DEVICE_TYPE_ID deviceID, uint ulPenID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPLC700_Clear(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPLC700_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPLC700_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPLC700_SignatureStatusCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)] NOTIFYSIGNSTATUS pStatus);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern Int64 PPLC700_RealTimeSignatureDataCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYREALTIMESIGNDATA pfnRealTimeSignDataCallback);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPLC700_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPLC700_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);
        #endregion

        #region "Import Functions for PPE640_DEVICE"

        /// <summary>
        /// The PPE640 set adds calls beyond the shared ones: Base64 packet encoding and decoding,
        /// ink point timing, device information, key status and drawing video. The wrapper methods
        /// of this class reach only the calls shared with the other models.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool PPE640_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern void PPE640_AboutBox();

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_SetPenColor(DEVICE_TYPE_ID deviceID, uint ulR, uint ulG, uint ulB);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_SetPenStyle(DEVICE_TYPE_ID deviceID, uint ulPenID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_Clear(DEVICE_TYPE_ID deviceID);

        /// <summary>
        /// Returns a raw native pointer, and the marshaller neither copies nor frees memory behind
        /// an IntPtr result. A caller reads the data through Marshal and passes the pointer back to
        /// native code through the import below, whose pMem parameter takes such a pointer.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr PPE640_PacketsBase64Encode(DEVICE_TYPE_ID deviceID, int ulFormat);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern void PPE640_PacketsBase64EncodeFree(DEVICE_TYPE_ID deviceID, IntPtr pMem);

        /// <summary>
        /// Both StringBuilder arguments are marshalled as wide-character buffers under
        /// CharSet.Unicode.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPE640_Base64Decode(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder EncodeStr, StringBuilder SaveFileStr);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_GetDecodePacketsData(DEVICE_TYPE_ID deviceID, int lIndex, int lGetInkDataType);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_GetTotalDecodePacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_GetProtectValidStatus(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPE640_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        /// <summary>
        /// Another raw pointer result; PPE640_FreeInkPointTime below takes a pointer of the same
        /// kind, and the marshaller does not release it.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr PPE640_GetInkPointTime(DEVICE_TYPE_ID deviceID, int lIndex);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern void PPE640_FreeInkPointTime(DEVICE_TYPE_ID deviceID, IntPtr pTimeString);

        /// <summary>
        /// Two C# signatures bind to one native export. This one receives the output as an out
        /// IntPtr, while the next uses EntryPoint to map PPE640_getDeviceInfoString onto the same
        /// function and lets native code write into a StringBuilder.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_getDeviceInfo(DEVICE_TYPE_ID deviceID, int nIndex, out IntPtr lpOutput);
        /// <summary>
        /// With CharSet.Ansi the StringBuilder becomes a byte buffer sized from its Capacity, so
        /// the caller must give it enough room before the call; the text written back is converted
        /// to a .NET string.
        /// </summary>
        [DllImport(PPSignToolSDK, EntryPoint = "PPE640_getDeviceInfo", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_getDeviceInfoString(DEVICE_TYPE_ID deviceID, int nIndex, StringBuilder lpOutput);

        /// <summary>
        /// Same buffer rule as PPE640_getDeviceInfoString: the pad id is written into an ANSI
        /// buffer whose size comes from the builder's Capacity.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_GetHWPadID(DEVICE_TYPE_ID deviceID, StringBuilder padID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPE640_GetDeviceConfirmOrCancelKeyStatus(DEVICE_TYPE_ID deviceID);

        /// <summary>
        /// The argument order differs from SaveDrawingImage: fps comes before the file name here.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPE640_SaveDrawingVideo(DEVICE_TYPE_ID deviceID, uint ulFormat, int fps, StringBuilder ImageName);

        /// <summary>
        /// Returns a raw pointer that is neither copied nor freed by the marshaller;
        /// PPE640_FreeDrawingVideoBase64Data below takes a pointer of the same kind.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr PPE640_GetDrawingVideoBase64Data(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern void PPE640_FreeDrawingVideoBase64Data(DEVICE_TYPE_ID deviceID, IntPtr pMem);

        /// <summary>
        /// The bool parameter is marshalled as a four-byte BOOL, 1 for true and 0 for false.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPE640_EnableSaveVideoData(DEVICE_TYPE_ID deviceID, bool bEnable);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern Int32 PPE640_SignatureStatusCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYSIGNSTATUS myFun);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern Int64 PPE640_RealTimeSignatureDataCallback(DEVICE_TYPE_ID deviceID, NOTIFYREALTIMESIGNDATA pfnRealTimeSignDataCallback);

        #endregion

        #region "Import Functions for PPL401F_DEVICE (UM1033NP)"

        /// <summary>
        /// This set has the same functions as the PPL501F set, including an IntPtr result from
        /// UnInitialDevice that Uninit converts with ToInt64.
        /// </summary>
        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern bool PPL401F_InitialDevice(DEVICE_TYPE_ID deviceID, IntPtr hWnd, int x, int y, int ulCanvasWidth, int ulCanvasHeight);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr PPL401F_UnInitialDevice(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL401F_SetPenColor(DEVICE_TYPE_ID deviceID, uint ulR, uint ulG, uint ulB);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL401F_SetPenStyle(DEVICE_TYPE_ID deviceID, uint ulPenID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL401F_Clear(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPL401F_SaveDrawingImage(DEVICE_TYPE_ID deviceID, uint ulFormat, StringBuilder ImageName, int dpi);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int PPL401F_SignatureStatusCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYSIGNSTATUS pStatus);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL401F_SetPenWidth(DEVICE_TYPE_ID deviceID, uint ulWidth);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern Int64 PPL401F_RealTimeSignatureDataCallback(DEVICE_TYPE_ID deviceID, [MarshalAs(UnmanagedType.FunctionPtr)]NOTIFYREALTIMESIGNDATA pfnRealTimeSignDataCallback);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL401F_GetTotalPacketsNumber(DEVICE_TYPE_ID deviceID);

        [DllImport(PPSignToolSDK, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int PPL401F_SetSaveCenterImageClip(DEVICE_TYPE_ID deviceID, int bClipBlank, uint ulHorMargin, uint ulVerMargin);
        #endregion

        #region "Initial and Uninit library"

        /// <summary>
        /// Initialize and open SignaturePad device.
        /// </summary>
        public Boolean Init(DEVICE_TYPE_ID DeviceId, IntPtr MsghWnd, IntPtr hWnd, int width, int height)
        {
            // MsghWnd is the window that receives the posted status and data messages, while hWnd
            // is handed to the native library as the drawing surface. The message handle is stored
            // only here, so after SetCanvas the messages keep going to this window.
            MainWindowHandle = MsghWnd;
            // Each call to Init replaces both delegates, and SetCanvas later registers whatever
            // these fields hold, so Init must run before SetCanvas; before Init both fields are
            // null.
            _StatucCallback = new NOTIFYSIGNSTATUS(this.StatusCallback);
            _RealDataCallback = new NOTIFYREALTIMESIGNDATA(this.RealTimeDataCallback);
            // result stays false for an id that has no case below, even though the handle and
            // delegates above are already set.
            Boolean result = false;
            switch (DeviceId)
            {
                // For each model with callbacks the order is: open the device at origin 0,0 with
                // the given size, register the status callback, then register the real-time
                // callback. The registrations run whatever InitialDevice returned and their
                // results are not read, so only the InitialDevice result decides the return value.
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    result = PPL398_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL398_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL398_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    result = PPL401F_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL401F_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL401F_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    result = PPL500_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL500_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL500_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    result = PPL501F_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL501F_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL501F_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    result = PPW300_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPW300_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPW300_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                // PPNature has no callback imports, so this branch only opens the device and, on
                // success, sets the canvas size; no status or data messages are posted for this
                // model. If opening fails, the size call is skipped and result stays false.
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    // In a 64-bit process ToInt32 throws OverflowException when the returned value
                    // does not fit in 32 bits.
                    if (PPNature_InitialDevice(DeviceId, hWnd).ToInt32() >= 0)
                    {
                        result = true;
                        PPNature_SetCanvasSize(DeviceId, 0, 0, width, height);
                    }
                    break;
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    result = PPLC700_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPLC700_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPLC700_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    result = PPE640_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPE640_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPE640_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;

            }
            return result;
        }

        /// <summary>
        /// Set canvas size.
        /// Note: You need change the canvas size when your window's coordinate or size is changed.
        /// </summary>
        public Boolean SetCanvas(DEVICE_TYPE_ID DeviceId, IntPtr hWnd, int width, int height)
        {
            // SetCanvas reopens the device instead of resizing it in place. Each branch
            // uninitialises, initialises again at origin 0,0 with the new size, and registers the
            // delegates held in the fields again. For example, a PPE640 window resized to 400 by
            // 200 leads to PPE640_UnInitialDevice, then PPE640_InitialDevice(id, hWnd, 0, 0, 400,
            // 200), then both callback registrations.
            Boolean result = false;
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    // The result of the close is not read, so the new open runs whether or not the
                    // close reported success.
                    PPL398_UnInitialDevice(DeviceId);
                    result = PPL398_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL398_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL398_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    PPL401F_UnInitialDevice(DeviceId);
                    result = PPL401F_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL401F_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL401F_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    PPL500_UnInitialDevice(DeviceId);
                    result = PPL500_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL500_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL500_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    PPL501F_UnInitialDevice(DeviceId);
                    result = PPL501F_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPL501F_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPL501F_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    PPW300_UnInitialDevice(DeviceId);
                    result = PPW300_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPW300_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPW300_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                // PPNature again resizes through PPNature_SetCanvasSize, and only after the reopen
                // returned zero or more; it registers no callbacks.
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    PPNature_UnInitialDevice(DeviceId);
                    if (PPNature_InitialDevice(DeviceId, hWnd).ToInt32() >= 0)
                    {
                        result = true;
                        PPNature_SetCanvasSize(DeviceId, 0, 0, width, height);
                    }
                    break;
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    PPLC700_UnInitialDevice(DeviceId);
                    result = PPLC700_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPLC700_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPLC700_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    PPE640_UnInitialDevice(DeviceId);
                    result = PPE640_InitialDevice(DeviceId, hWnd, 0, 0, width, height);
                    PPE640_SignatureStatusCallback(DeviceId, _StatucCallback);
                    PPE640_RealTimeSignatureDataCallback(DeviceId, _RealDataCallback);
                    break;

            }
            return result;
        }

        /// <summary>
        /// Closing SignaturePad usb I/O and release memory.
        /// </summary>
        public Int64 Uninit(DEVICE_TYPE_ID DeviceId)
        {
            // Return types differ by model: PPL398 and PPNature return Int64 directly, PPW300,
            // PPLC700 and PPE640 return int that is widened here, and PPL401F, PPL500 and PPL501F
            // return IntPtr converted with ToInt64. An unknown id yields -1 without any native
            // call.
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    return PPL398_UnInitialDevice(DeviceId);
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    return PPL401F_UnInitialDevice(DeviceId).ToInt64();
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    return PPL500_UnInitialDevice(DeviceId).ToInt64();
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    return PPL501F_UnInitialDevice(DeviceId).ToInt64();
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    return PPW300_UnInitialDevice(DeviceId);
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    return PPNature_UnInitialDevice(DeviceId);
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    return PPLC700_UnInitialDevice(DeviceId);
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    return PPE640_UnInitialDevice(DeviceId);
                default:
                    return -1;
            }
        }

        ///<summary>
        ///Set the width of signature stroke in terms of dpi. 
        ///</summary>
        public int SetPenWidth(DEVICE_TYPE_ID DeviceId, uint Width)
        {
            // The width goes through unchanged to the selected model; an unknown id returns -1
            // without any native call.
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    return PPL398_SetPenWidth(DeviceId, Width);
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    return PPL401F_SetPenWidth(DeviceId, Width);
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    return PPL500_SetPenWidth(DeviceId, Width);
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    return PPL501F_SetPenWidth(DeviceId, Width);
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    return PPW300_SetPenWidth(DeviceId, Width);
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    return PPNature_SetPenWidth(DeviceId, Width);
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    return PPLC700_SetPenWidth(DeviceId, Width);
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    return PPE640_SetPenWidth(DeviceId, Width);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Set the pen color of pen.
        /// </summary>
        public int SetPenColor(DEVICE_TYPE_ID DeviceId, uint R, uint G, uint B)
        {
            // Colour components are passed to the SDK as they are, with no range check here. The
            // PPL500 imports no pen colour call, so it returns -1 like an unknown id.
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    return PPL398_SetPenColor(DeviceId, R, G, B);
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    return PPL401F_SetPenColor(DeviceId, R, G, B);
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    return PPL501F_SetPenColor(DeviceId, R, G, B);
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    return PPW300_SetPenColor(DeviceId, R, G, B);
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    return PPNature_SetPenColor(DeviceId, R, G, B);
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    return PPLC700_SetPenColor(DeviceId, R, G, B);
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    return PPE640_SetPenColor(DeviceId, R, G, B);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Save the signature image.
        /// </summary>
        public int SaveDrawingImage(DEVICE_TYPE_ID DeviceId, string ImageFilePath)
        {
            // The path is copied into a StringBuilder because each SaveDrawingImage import takes
            // one; under CharSet.Unicode it reaches native code as a UTF-16 buffer.
            StringBuilder ImagePath = new StringBuilder(ImageFilePath);
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    // Every model gets the same fixed arguments, format value 3 and dpi 0, so
                    // changing the saved format or resolution means changing these literals in
                    // each branch.
                    return PPL398_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    return PPL401F_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    return PPL500_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    return PPL501F_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    return PPW300_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    return PPNature_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    return PPLC700_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    return PPE640_SaveDrawingImage(DeviceId, 3, ImagePath, 0);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Clear the canvas
        /// </summary>
        public Int64 ClearStroke(DEVICE_TYPE_ID DeviceId)
        {
            // PPL398 returns Int64 and every other model returns int, which is widened; an unknown
            // id gives -1 without any native call.
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    return PPL398_Clear(DeviceId);
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    return PPL401F_Clear(DeviceId);
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    return PPL500_Clear(DeviceId);
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    return PPL501F_Clear(DeviceId);
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    return PPW300_Clear(DeviceId);
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    return PPNature_Clear(DeviceId);
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    return PPLC700_Clear(DeviceId);
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    return PPE640_Clear(DeviceId);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Get the signature size.
        /// </summary>
        public Int64 GetSize(DEVICE_TYPE_ID DeviceId)
        {
            // The value returned is the native packet count, not a pixel or byte size. Unlike the
            // other wrappers, an unknown id returns 0 here instead of -1, so it reads the same as
            // a count of zero.
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    return PPL398_GetTotalPacketsNumber(DeviceId);
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    return PPL401F_GetTotalPacketsNumber(DeviceId);
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    return PPL500_GetTotalPacketsNumber(DeviceId);
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    return PPL501F_GetTotalPacketsNumber(DeviceId);
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    return PPW300_GetTotalPacketsNumber(DeviceId);
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    return PPNature_GetTotalPacketsNumber(DeviceId);
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    return PPLC700_GetTotalPacketsNumber(DeviceId);
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    return PPE640_GetTotalPacketsNumber(DeviceId);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Clip signature images.
        /// </summary>
        public int SetSaveCenterImageClip(DEVICE_TYPE_ID DeviceId)
        {
            // Convert.ToInt32(true) is 1, so clipping is switched on with both margins 0 for every
            // model; a PPL398 call, for example, becomes PPL398_SetSaveCenterImageClip(id, 1, 0,
            // 0). An unknown id returns -1.
            int Blank = Convert.ToInt32(true);
            uint Hor = 0;
            uint Ver = 0;
            switch (DeviceId)
            {
                case DEVICE_TYPE_ID.PPL398_DEVICE:
                    return PPL398_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                case DEVICE_TYPE_ID.PPL401F_DEVICE:
                    return PPL401F_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                case DEVICE_TYPE_ID.PPL500_DEVICE:
                    return PPL500_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                case DEVICE_TYPE_ID.PPL501F_DEVICE:
                    return PPL501F_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                case DEVICE_TYPE_ID.PPW300_DEVICE:
                    return PPW300_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                case DEVICE_TYPE_ID.PPNature_DEVICE:
                    return PPNature_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                case DEVICE_TYPE_ID.PPLC700_DEVICE:
                    return PPLC700_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                case DEVICE_TYPE_ID.PPE640_DEVICE:
                    return PPE640_SetSaveCenterImageClip(DeviceId, Blank, Hor, Ver);
                default:
                    return -1;
            }
        }
        #endregion

        /// <summary>
        /// Native code invokes this through _StatucCallback. The status is posted as wParam with
        /// lParam 0, so the window procedure reads it back from wParam; a status of 5 arrives as
        /// wParam 5.
        /// </summary>
        private void StatusCallback(Int32 iStatus)
        {
            // new IntPtr(iStatus) sign-extends in a 64-bit process, so a status of -1 arrives as a
            // wParam with every bit set.
            PostMessage(MainWindowHandle, StatusMessageCode, new IntPtr(iStatus), IntPtr.Zero);
        }

        /// <summary>
        /// Native code invokes this through _RealDataCallback, and both values are forwarded
        /// unchanged under RealTimeDataCode.
        /// </summary>
        private void RealTimeDataCallback(IntPtr wParam, IntPtr lParam)
        {
            // Nothing here interprets wParam or lParam, so their layout is whatever native code
            // supplies; a window can split a 32-bit value into halves with LOWORD and HIWORD.
            PostMessage(MainWindowHandle, RealTimeDataCode, wParam, lParam);
        }

        /// <summary>
        /// Keeps the low 16 bits by masking with 0xFFFF; for 0x00C80064 the result is 0x0064, which
        /// is 100.
        /// </summary>
        static public UInt16 LOWORD(uint value)
        {
            return (UInt16)(value & 0xFFFF);
        }

        static public UInt16 HIWORD(uint value)
        {
            // Moves the high 16 bits down; for 0x00C80064 the result is 0x00C8, which is 200. A
            // shift on uint is logical, so no sign bits are shifted in.
            return (UInt16)(value >> 16);
        }
    }
}
