namespace Dorrezo.Evlerio.Win
{

	/// <summary>
	/// Specifies the reason that a Microsoft Edge WebView2 control failure event occurred.
	/// </summary>
	/// <remarks>
	/// Learn more about Microsoft Edge [WebView2 control process failure](/microsoft-edge/webview2/concepts/process-model#webview2-control-process-failure).
	/// </remarks>
	/// <exclude/>
	public enum WebViewControlFailReason
	{
		/// <summary>
		/// Unknown is 0, so it is the value of any field that was never set.
		/// </summary>
		Unknown,
		BrowserProcessExited,
		RenderProcessUnresponsive,
		RenderProcessExited
	}
}
