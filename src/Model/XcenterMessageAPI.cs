/*
 * Sends a UTF-8 text payload to another window through Win32 SendMessage. Each overload finds the
 * target by title or handle and checks it with IsWindow. It then copies the null-terminated text
 * into unmanaged memory and fills the COPYDATASTRUCT. Finally it sends the data with a fixed
 * message id and wParam.
 */
using Nova.LCT.GigabitSystem.Log;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace LCT.Service.MessageCommonXcenter.Model
{
	public static class XcenterMessageAPI
	{
		public static readonly int XCENTERID = 74;

		public static readonly int WPARAM = 100;

		public static readonly string MSG_REQUEST = "request";

		public static readonly string MSG_RESPONSE = "response";

		public static readonly string MSG_EVENT = "event";

		[DllImport("User32.dll", EntryPoint = "FindWindow")]
		public static extern int FindWindow(string lpClassName, string lpWindowName);

		[DllImport("User32.dll", EntryPoint = "IsWindow")]
		private static extern int IsWindow(int hWnd);

		[DllImport("User32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

		/// <summary>
		/// The buffer must hold at least utf8Bytes.Length bytes. dwData carries the sender's
		/// handle, and cbData includes the terminator.
		/// </summary>
		private static void PackMessageStruct(IntPtr souWndHandle, IntPtr buffer, byte[] utf8Bytes, ref COPYDATASTRUCT cds)
		{
			Marshal.Copy(utf8Bytes, 0, buffer, utf8Bytes.Length);
			cds.dwData = souWndHandle;
			cds.lpData = buffer;
			cds.cbData = utf8Bytes.Length;
		}

		public static int SendMessage(IntPtr souWndHandle, string desWndName, string para, ref COPYDATASTRUCT cds)
		{
			return SendMessage(souWndHandle, FindWindow(null, desWndName), para, ref cds);
		}

		public static int SendMessage(IntPtr souWndHandle, int desWndHandle, string para, ref COPYDATASTRUCT cds)
		{
			if (IsWindow(desWndHandle) == 0)
			{
				SystemLogCtrl.Info("XcenterMessageAPI >> SendMessage >>未找到目标句柄！");
				return -1;
			}
			// The terminator lets the receiver read the data as a C string; for "ab" the buffer
			// holds 3 bytes and cbData is 3.
			para += "\0";
			byte[] bytes = Encoding.UTF8.GetBytes(para);
			IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
			try
			{
				PackMessageStruct(souWndHandle, buffer, bytes, ref cds);
				return SendMessage(desWndHandle, XCENTERID, WPARAM, ref cds);
			}
			finally
			{
				// SendMessage does not return until the target has handled the message, so the
				// buffer is freed only after that.
				Marshal.FreeHGlobal(buffer);
			}
		}
	}
}
