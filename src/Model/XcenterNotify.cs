/*
 * Reply message that mirrors the package's JSON fields. UpdateData fills it from a
 * TreatmentResult, and GetJson then serializes it.
 */
using Newtonsoft.Json;
using System;

namespace LCT.Service.MessageCommonXcenter.Model
{
	public class XcenterNotify
	{
		[JsonProperty("msgId")]
		public string MsgId { get; set; }

		[JsonProperty("msgType")]
		public string MsgTypes { get; set; }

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

		/// <summary>
		/// Unlike the other fields, this one has no JsonProperty name.
		/// </summary>
		public IntPtr DwData { get; set; }

		public string GetJson()
		{
			return JsonConvert.SerializeObject(this);
		}

		public void UpdateData(TreatmentResult result)
		{
			Data = result.ResultStatus;
			Error = result.Message;
			// Gives whole seconds since the Unix epoch in UTC; the cast truncates, so 1.9 seconds
			// becomes 1.
			Timestamp = (long)(DateTimeOffset.UtcNow - new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero)).TotalSeconds;
		}
	}
}
