/*
 * Incoming message whose fields map to JSON names such as msgId and msgType; GetNotify builds the
 * reply object from it.
 */
using Newtonsoft.Json;
using System;

namespace LCT.Service.MessageCommonXcenter.Model
{
	public class XcenterPackage
	{
		[JsonProperty("msgId")]
		public string MsgId { get; set; }

		[JsonProperty("msgType")]
		public string MsgType { get; set; }

		[JsonProperty("method")]
		public string Method { get; set; }

		[JsonProperty("commPort")]
		public string CommPort { get; set; }

		[JsonProperty("cascadeId")]
		public int CascadeId { get; set; }

		[JsonProperty("data")]
		public object Data { get; set; }

		[JsonProperty("error")]
		public string Error { get; set; }

		[JsonProperty("timestamp")]
		public long Timestamp { get; set; }

		public IntPtr DwData { get; set; }

		public string GetJson()
		{
			return JsonConvert.SerializeObject(this);
		}

		public XcenterNotify GetNotify()
		{
			// Copies the routing fields and the timestamp, but leaves MsgType unset. Data starts
			// as a RequestResult with success false and Error as empty, and
			// XcenterNotify.UpdateData later replaces these values.
			return new XcenterNotify
			{
				MsgId = MsgId,
				CommPort = CommPort,
				Method = Method,
				CascadeId = CascadeId,
				DwData = DwData,
				Data = new RequestResult(),
				Error = string.Empty,
				Timestamp = Timestamp
			};
		}
	}
}
