/*
 * Sequential layout keeps the field order, so this struct can be passed by reference to the Win32
 * SendMessage call.
 */
using System;
using System.Runtime.InteropServices;

namespace LCT.Service.MessageCommonXcenter.Model
{
	/// <summary>
	/// 封装Window通信结构体
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct COPYDATASTRUCT
	{
		public IntPtr dwData;

		public int cbData;

		public IntPtr lpData;
	}
}
