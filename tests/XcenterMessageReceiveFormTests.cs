/*
 * Drives XcenterMessageReceiveForm and XcenterMessageAPI.SendMessage end to end. Each test shows a
 * window titled "relay", sends the fixed package to it by that title, and checks what reaches the
 * subscribed handler and which code comes back. The codes checked are the handler's own return
 * value, 0 with no subscriber, 2 when the handler throws, and -1 when no window has the title.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using LCT.Service.MessageCommonXcenter.Model;
using Xunit;

namespace LCT.Service.MessageCommonXcenter.Tests
{
	public class XcenterMessageReceiveFormTests
	{
		private const string Package = "{\"msgId\":\"7\",\"error\":\"亮度\"}";

		private static readonly IntPtr Sender = new IntPtr(1234);

		/// <summary>
		/// Shows a relay window titled "relay" with the handler subscribed, and sends Package to it by
		/// its title.
		/// </summary>
		private static int SendToRelay(ReceiveMessageDelegate handler)
		{
			using (XcenterMessageReceiveForm relay = new XcenterMessageReceiveForm { Text = "relay" })
			{
				if (handler != null)
				{
					relay.ReceiveMessage += handler;
				}
				relay.Show();
				COPYDATASTRUCT cds = new COPYDATASTRUCT();
				return XcenterMessageAPI.SendMessage(Sender, "relay", Package, ref cds);
			}
		}

		[Fact]
		public void SendByTitleDeliversTheTextAndReturnsTheHandlersCode()
		{
			int msg = 0;
			IntPtr dwData = IntPtr.Zero;
			string text = null;
			int code = SendToRelay((sender, e) =>
			{
				COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(e.M.LParam, typeof(COPYDATASTRUCT));
				// Reads all cbData bytes, unlike the example's reader, so the closing NUL that the
				// send appends stays in the text checked below.
				byte[] bytes = new byte[cds.cbData];
				Marshal.Copy(cds.lpData, bytes, 0, cds.cbData);
				msg = e.M.Msg;
				dwData = cds.dwData;
				text = Encoding.UTF8.GetString(bytes);
				return 7;
			});
			Assert.Equal(7, code);
			// 74 is WM_COPYDATA, and dwData carries the handle that was passed as the sender.
			Assert.Equal(74, msg);
			Assert.Equal(Sender, dwData);
			Assert.Equal(Package + "\0", text);
		}

		[Fact]
		public void RelayAnswersZeroWithoutSubscriberAndTwoWhenTheHandlerThrows()
		{
			Assert.Equal(0, SendToRelay(null));
			Assert.Equal(2, SendToRelay((sender, e) => { throw new InvalidOperationException("broken"); }));
		}

		[Fact]
		public void SendToATitleThatNoWindowHasReturnsMinusOne()
		{
			COPYDATASTRUCT cds = new COPYDATASTRUCT();
			Assert.Equal(-1, XcenterMessageAPI.SendMessage(Sender, "no such window", Package, ref cds));
		}
	}
}
