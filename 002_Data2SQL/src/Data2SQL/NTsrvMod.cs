using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace Data2SQL
{
	// icône de la zone de notification (shell32)
	[StandardModule]
	internal sealed class NTsrvMod
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct NOTIFYICONDATA
		{
			public int cbSize;
			public IntPtr hwnd;
			public int uId;
			public int uFlags;
			public int uCallBackMessage;
			public IntPtr hIcon;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
			public string szTip;
		}

		public const int NIM_DELETE = 2;

		public static NOTIFYICONDATA IconeT;

		[DllImport("shell32", EntryPoint = "Shell_NotifyIconA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		public static extern int Shell_NotifyIcon(int dwMessage, ref NOTIFYICONDATA pnid);
	}
}
