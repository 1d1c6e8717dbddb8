// The Windows API calls, structures and constants the library uses: keyboard hook, GDI and clipboard for button faces, OLE pictures, the running object table and type library registration.
namespace ObroVik.MSO
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Declarations only; each call goes straight to the Windows library named in its DllImport.
	/// Handles in PICTDESC are 32-bit, as the callers narrow them with ToInt32.
	/// </summary>
	internal static class Win32
	{
		#region Structures and constants
		/// <summary>
		/// The bitmap form of the OLE picture description: size, picture type, then the bitmap
		/// handle and palette handle, and one unused slot. Its size is 20 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct PICTDESC
		{
			public int cbSizeOfStruct;
			public int picType;
			public int handle1;
			public int handle2;
			public int handle3;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}

		/// <summary>
		/// Picture types as int constants, so they assign to PICTDESC.picType without a cast.
		/// </summary>
		internal sealed class PictureTypeConstants
		{
			public const int PICTYPE_BITMAP = 1;
		}

		internal enum PICTYPE
		{
			PICTYPE_BITMAP = 1,
		}

		internal enum ClipboardFormats : uint
		{
			CF_BITMAP = 2,
		}

		public const int WH_KEYBOARD = 2;
		public const int COLOR_BTNFACE = 15;
		public const uint SRCAND = 0x008800C6;
		public const uint NOTSRCCOPY = 0x00330008;

		/// <summary>
		/// A keyboard hook procedure: wParam is the virtual key code and lParam holds the repeat
		/// count and key state bits. The result of CallNextHookEx is passed on.
		/// </summary>
		internal delegate int KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Called when the window has processed a message sent with SendMessageCallback.
		/// </summary>
		internal delegate void SendAsyncProc(int hwnd, uint uMsg, uint dwData, int lResult);
		#endregion

		#region Keyboard hook
		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		internal static extern int SetWindowsHookEx(int idHook, KeyboardHookProc lpfn, IntPtr hInstance, int threadId);

		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		internal static extern bool UnhookWindowsHookEx(int idHook);

		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		internal static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		internal static extern short GetKeyState(int nVirtKey);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern bool SendMessageCallback(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam, SendAsyncProc lpCallBack, int dwData);
		#endregion

		#region GDI
		[DllImport("user32.dll")]
		internal static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		internal static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		internal static extern bool DeleteDC(IntPtr hdc);

		/// <summary>
		/// Returns the previous background colour, so it can be set back.
		/// </summary>
		[DllImport("gdi32.dll")]
		internal static extern int SetBkColor(IntPtr hdc, int crColor);

		[DllImport("gdi32.dll")]
		internal static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

		/// <summary>
		/// Copies every pixel except those of colour crTransparent.
		/// </summary>
		[DllImport("msimg32.dll")]
		internal static extern bool TransparentBlt(IntPtr hdcDest, int xoriginDest, int yoriginDest, int wDest, int hDest, IntPtr hdcSrc, int xoriginSrc, int yoriginSrc, int wSrc, int hSrc, uint crTransparent);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateSolidBrush(uint crColor);

		[DllImport("user32.dll")]
		internal static extern bool SetRect(ref RECT lprc, int xLeft, int yTop, int xRight, int yBottom);

		[DllImport("user32.dll")]
		internal static extern int FillRect(IntPtr hDC, ref RECT lprc, IntPtr hbr);

		[DllImport("user32.dll")]
		internal static extern IntPtr GetSysColorBrush(int nIndex);
		#endregion

		#region Clipboard
		[DllImport("user32.dll")]
		internal static extern bool OpenClipboard(int hWndNewOwner);

		[DllImport("user32.dll")]
		internal static extern bool EmptyClipboard();

		/// <summary>
		/// After a successful call the system owns hMem.
		/// </summary>
		[DllImport("user32.dll")]
		internal static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

		[DllImport("user32.dll")]
		internal static extern bool CloseClipboard();
		#endregion

		#region OLE
		/// <summary>
		/// Makes an OLE picture from pictDesc and returns it through the interface riid names. With
		/// fOwn false the picture does not destroy the bitmap when released.
		/// </summary>
		[DllImport("oleaut32.dll", PreserveSig = true)]
		internal static extern int OleCreatePictureIndirect(ref PICTDESC pictDesc, ref Guid riid, bool fOwn, [MarshalAs(UnmanagedType.Interface)] ref IPictureDisp ppvObj);

		[DllImport("oleaut32.dll", PreserveSig = true)]
		internal static extern int OleCreatePictureIndirect(ref PICTDESC pictDesc, ref Guid riid, bool fOwn, [MarshalAs(UnmanagedType.Interface)] ref StdPicture ppvObj);

		[DllImport("ole32.dll")]
		internal static extern int GetRunningObjectTable(int reserved, out UCOMIRunningObjectTable prot);

		[DllImport("ole32.dll")]
		internal static extern int CreateBindCtx(int reserved, out UCOMIBindCtx ppbc);

		/// <summary>
		/// Writes the type library's registry entries; szFullPath is the .tlb file, szHelpDir its
		/// folder.
		/// </summary>
		[DllImport("oleaut32.dll", CharSet = CharSet.Unicode, PreserveSig = true)]
		internal static extern int RegisterTypeLib(UCOMITypeLib ptlib, [MarshalAs(UnmanagedType.LPWStr)] string szFullPath, [MarshalAs(UnmanagedType.LPWStr)] string szHelpDir);

		[DllImport("oleaut32.dll", PreserveSig = true)]
		internal static extern int UnRegisterTypeLib(ref Guid libID, ushort wVerMajor, ushort wVerMinor, int lcid, SYSKIND syskind);
		#endregion
	}
}
