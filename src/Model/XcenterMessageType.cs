/*
 * Message kinds exchanged with the peer, with fixed values 0 through 7.
 */
namespace LCT.Service.MessageCommonXcenter.Model
{
	public enum XcenterMessageType
	{
		BrightnessConfig = 0,
		PostScreenConfigInfo = 1,
		PostDeviceUpgrade = 2,
		CabinetModuleCheck = 3,
		CabinetModuleCheckResult = 4,
		DeviceUpgradeComplete = 5,
		ScreenUpgradeComplete = 6,
		GetBrightnessConfig = 7
	}
}
