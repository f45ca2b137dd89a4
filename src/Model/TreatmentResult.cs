/*
 * Pairs a success flag, wrapped in a RequestResult, with a message that defaults to an empty
 * string.
 */
namespace LCT.Service.MessageCommonXcenter.Model
{
	public class TreatmentResult
	{
		public RequestResult ResultStatus { get; set; }

		public string Message { get; set; }

		public TreatmentResult(bool result, string message = "")
		{
			ResultStatus = new RequestResult(result);
			Message = message;
		}
	}
}
