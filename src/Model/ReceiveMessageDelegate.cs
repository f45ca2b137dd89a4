/*
 * Callback signature for handling a received window message; the handler returns an int result.
 */
namespace LCT.Service.MessageCommonXcenter.Model
{
	public delegate int ReceiveMessageDelegate(object sender, ReceiveMessageEventArgs e);
}
