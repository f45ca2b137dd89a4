/*
 * Handler signature for events raised with XRecvedReplyEventArgs.
 */
namespace LCT.Service.MessageCommonXcenter.Model
{
	public delegate void XRecvedReplyEventHandler(object sender, XRecvedReplyEventArgs e);
}
