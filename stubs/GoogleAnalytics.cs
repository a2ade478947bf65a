// Stand-in for the GoogleAnalytics plug-in component: no tracking. `instance` is set once the
// component wakes; the screens logged are kept.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;
	public List<string> lScreens = new List<string>();

	void Awake() { instance = this; }

	public void LogScreen(string title) { lScreens.Add(title); }
}
