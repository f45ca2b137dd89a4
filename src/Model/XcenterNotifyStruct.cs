/*
 * Pairs an information string with the window handle it relates to.
 */
using System;

namespace LCT.Service.MessageCommonXcenter.Model
{
	public class XcenterNotifyStruct
	{
		public string Info { get; set; }

		public IntPtr WndHandle { get; set; }

		public XcenterNotifyStruct(string info, IntPtr wndHandle)
		{
			Info = info;
			WndHandle = wndHandle;
		}
	}
}
