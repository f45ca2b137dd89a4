/*
 * Success flag, serialized to JSON as "success"; the parameterless constructor starts it as false.
 */
using Newtonsoft.Json;

namespace LCT.Service.MessageCommonXcenter.Model
{
	public class RequestResult
	{
		[JsonProperty("success")]
		public bool Success { get; set; }

		public RequestResult()
		{
			Success = false;
		}

		public RequestResult(bool success)
		{
			Success = success;
		}
	}
}
