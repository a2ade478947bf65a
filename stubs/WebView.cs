// Stand-in for the Kogarasi web-view plug-in: no browser. LoadURL keeps the address, nothing is
// fetched; visibility and margins are kept. A page that was asked for is reported to the callback
// in the next frame as started and, with no network here, failed.
using UnityEngine;

namespace Kogarasi.WebView
{
	public interface IWebViewCallback
	{
		void onLoadStart(string url);
		void onLoadFinish(string url);
		void onLoadFail(string url);
	}

	public class WebViewBehavior : MonoBehaviour
	{
		public string url;
		public bool visibility = true;
		public int[] margins;
		IWebViewCallback callback;
		bool bPending;

		public void LoadURL(string url)
		{
			this.url = url;
			bPending = true;
		}

		public void SetMargins(int left, int top, int right, int bottom) { margins = new[] { left, top, right, bottom }; }
		public void SetVisibility(bool state) { visibility = state; }
		public void setCallback(IWebViewCallback callback) { this.callback = callback; }

		void Update()
		{
			if (bPending && callback != null)
			{
				bPending = false;
				callback.onLoadStart(url);
				callback.onLoadFail(url);
			}
		}
	}
}
