/*
 * Wraps a Windows Forms message so that receive handlers get it as event arguments.
 */
using System.Windows.Forms;

namespace LCT.Service.MessageCommonXcenter.Model
{
	/// <summary>
	/// 自定义消息接收事件参数
	/// </summary>
	public class ReceiveMessageEventArgs
	{
		private Message _m;

		/// <summary>
		/// 返回窗体消息
		/// </summary>
		public Message M => _m;

		public ReceiveMessageEventArgs(ref Message m)
		{
			_m = m;
		}
	}
}
