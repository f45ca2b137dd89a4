/*
 * Checks that a reply built from a parsed request keeps its msgId, method, commPort and cascadeId,
 * and that UpdateData fills in data, error and a current timestamp.
 */
using System;
using LCT.Service.MessageCommonXcenter.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LCT.Service.MessageCommonXcenter.Tests
{
	public class XcenterPackageTests
	{
		[Fact]
		public void ReplyKeepsTheRequestAndCarriesTheResult()
		{
			XcenterPackage request = JsonConvert.DeserializeObject<XcenterPackage>("{\"msgId\":\"7\",\"method\":\"getBrightness\",\"commPort\":\"COM3\",\"cascadeId\":2}");
			XcenterNotify notify = request.GetNotify();
			JObject unanswered = JObject.Parse(notify.GetJson());
			// Before UpdateData, the notify already reports failure with an empty error string.
			Assert.False((bool)unanswered["data"]["success"]);
			Assert.Equal("", (string)unanswered["error"]);

			notify.UpdateData(new TreatmentResult(true, "some text"));
			JObject reply = JObject.Parse(notify.GetJson());
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			Assert.Equal("7", (string)reply["msgId"]);
			Assert.Equal("getBrightness", (string)reply["method"]);
			Assert.Equal("COM3", (string)reply["commPort"]);
			Assert.Equal(2, (int)reply["cascadeId"]);
			Assert.Equal(JObject.Parse("{\"success\":true}"), reply["data"]);
			Assert.Equal("some text", (string)reply["error"]);
			// The timestamp is in Unix seconds and is set before now is read, so a second boundary
			// between the two can put it one below now.
			Assert.InRange((long)reply["timestamp"], now - 1, now);
		}
	}
}
