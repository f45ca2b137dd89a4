using System;
using System.Runtime.InteropServices;

namespace LCT.Service.MessageCommonXcenter.Model
{
	// 
	// 摘要:
	//     封装Window通信结构体

	[StructLayout(LayoutKind.Sequential)]
	public struct COPYDATASTRUCT
	{
		public IntPtr dwData;

		public int cbData;

		public IntPtr lpData;
	}
}
