using System;
using System.Runtime.InteropServices;
using System.Text;
using LCT.Service.MessageCommonXcenter;
using LCT.Service.MessageCommonXcenter.Model;
using Newtonsoft.Json;

namespace Example
{
	/// <summary>
	/// Sends each argument from a window that stands for Xcenter to the relay window, which answers
	/// each package with a reply.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			XcenterMessageReceiveForm xcenter = new XcenterMessageReceiveForm { Text = "Xcenter" };
			XcenterMessageReceiveForm relay = new XcenterMessageReceiveForm { Text = "Relay" };
			xcenter.ReceiveMessage += (sender, e) =>
			{
				Console.WriteLine("reply: " + ReadText(e, out _));
				return 1;
			};
			relay.ReceiveMessage += (sender, e) =>
			{
				XcenterPackage package = JsonConvert.DeserializeObject<XcenterPackage>(ReadText(e, out IntPtr dwData));
				package.DwData = dwData;
				XcenterNotify notify = package.GetNotify();
				notify.UpdateData(new TreatmentResult(true));
				COPYDATASTRUCT cds = new COPYDATASTRUCT();
				XcenterMessageAPI.SendMessage(relay.Handle, (int)package.DwData, notify.GetJson(), ref cds);
				return 1;
			};
			xcenter.Show();
			relay.Show();
			foreach (string text in args)
			{
				COPYDATASTRUCT cds = new COPYDATASTRUCT();
				Console.WriteLine("code: " + XcenterMessageAPI.SendMessage(xcenter.Handle, relay.Text, text, ref cds));
			}
		}

		/// <summary>
		/// Reads the text of a WM_COPYDATA message, less its closing NUL, and the sender's handle.
		/// </summary>
		private static string ReadText(ReceiveMessageEventArgs e, out IntPtr dwData)
		{
			COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(e.M.LParam, typeof(COPYDATASTRUCT));
			byte[] bytes = new byte[cds.cbData - 1];
			Marshal.Copy(cds.lpData, bytes, 0, bytes.Length);
			dwData = cds.dwData;
			return Encoding.UTF8.GetString(bytes);
		}
	}
}
