/*
 * Event arguments that carry a received package together with its message type; both can be set
 * after construction.
 */
using System;

namespace LCT.Service.MessageCommonXcenter.Model
{
	public class XRecvedReplyEventArgs : EventArgs
	{
		public XcenterPackage Package { get; set; }

		public XcenterMessageType MessageType { get; set; }

		public XRecvedReplyEventArgs(XcenterPackage xcenterPackage, XcenterMessageType xcenterMessageType)
		{
			Package = xcenterPackage;
			MessageType = xcenterMessageType;
		}
	}
}
