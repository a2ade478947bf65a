/*
 * At Start, sets up the web view component on this object with a page loaded and margins applied,
 * and leaves it hidden; callers then show or hide it. A small callback class logs when a page
 * starts loading, finishes or fails.
 */
using UnityEngine;
using Kogarasi.WebView;

/// <summary>
/// Receives load events from the web view; each method only writes the URL to the log.
/// </summary>
class WebViewCallbackTest : IWebViewCallback 
{
    public void onLoadStart(string url)
    {
        Debug.Log("call onLoadStart : " + url);
    }
    public void onLoadFinish(string url)
    {
        Debug.Log("call onLoadFinish : " + url);
    }
    public void onLoadFail(string url)
    {
        Debug.Log("call onLoadFail : " + url);
    }
}

public class WebViewTest : MonoBehaviour {

    WebViewCallbackTest m_callback;
	WebViewBehavior webview;
	
    // Use this for initialization
    void Start () {
        // CallBackオブジェクト作成.
        m_callback = new WebViewCallbackTest();
		
		webview = GetComponent<WebViewBehavior>();
		// Without a WebViewBehavior on the object, setup is skipped and the show and hide calls do
		// nothing.
		if(webview != null) {
			webview.LoadURL("http://www.promo-games.example/promotion/");
			// The bottom margin is a fifth of the screen height, so on a 1920-pixel-tall screen
			// 384 pixels stay clear below the page.
			webview.SetMargins(20, 20, 20, Screen.height/5);
			webview.SetVisibility(false);
			webview.setCallback(m_callback);
		}
	}
	
	public void EnableWebView()
	{
		if(webview != null) {
			webview.SetVisibility(true);
		}
	}
	
	public void DisableWebView()
	{
		if(webview != null) {
			webview.SetVisibility(false);
		}
	}
}
