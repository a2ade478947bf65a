// Unity's part at run time: runs frames, turns the commands into taps, keys, triggers, collisions
// and the physics world's answers, and prints one status after each.
using System;
using System.Globalization;
using System.Linq;
using GoogleMobileAds.Api;
using Kogarasi.WebView;
using UnityEngine;

/// <summary>
/// Runs the scene one frame at a time through Host and reads its state back as a single line. Most
/// commands end with one extra frame, so their effects have run before Status reads them.
/// </summary>
public static class Runner
{
	public static void Frames(int count)
	{
		// Each Host.Frame call advances the scene by one frame. A count of zero or less runs none.
		for (int i = 0; i < count; i++) Host.Frame();
	}

	/// <summary>
	/// Looked up again on each use rather than kept, so it follows whichever object carries the
	/// MonsterTruck tag at the moment of the call.
	/// </summary>
	public static GameObject Truck => GameObject.FindGameObjectWithTag("MonsterTruck");

	static GameObject Part(string name)
	{
		// With no part named, the body's EventTrigger child is used, which is the object that
		// Scene gives RiderEventTrigger.
		if (name == null) return Truck.transform.Find("Body/EventTrigger").gameObject;
		// First throws when no object of that name lies under the truck. IsChildOf also counts the
		// truck itself, so the truck's own name matches too.
		return Host.SceneObjects().First(g => g.name == name && g.transform.IsChildOf(Truck.transform));
	}

	// Runs one command line; false when the line is not a command.
	public static bool Run(string line)
	{
		// Runs of spaces between words are harmless, but tabs are not treated as separators.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length < 2) return false;
		// An optional third word is a frame count, used only by hold; when it is absent or not an
		// integer it is 1. For example, "hold Space 30" keeps Space down for 30 frames.
		int n = w.Length > 2 && int.TryParse(w[2], out int frames) ? frames : 1;
		switch (w[0])
		{
			case "wait":
				// Here the second word is the count. For example, "wait 60" runs 60 frames and
				// returns without the extra frame at the end of Run.
				if (!int.TryParse(w[1], out n)) return false;
				Frames(n);
				return true;
			case "hold":
				// Key names must match KeyCode's case, so "Space" parses and "space" does not.
				if (!Enum.TryParse(w[1], out KeyCode key)) return false;
				Host.Press(key);
				Frames(n);
				Host.Release(key);
				Frames(1);
				return true;
			case "speed":
				// Invariant culture, so "12.5" parses on any machine, while "12,5" fails.
				if (!float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)) return false;
				// For example, "speed 20" sets (20, 0, 0), which also zeroes any vertical speed.
				Truck.transform.Find("Body").GetComponent<Rigidbody>().velocity = new Vector3(x, 0, 0);
				break;
			case "ground":
				var ground = GameObject.FindGameObjectWithTag(w[1]);
				// "none" clears Host.ground; any other word must be an existing tag.
				if (ground == null && w[1] != "none") return false;
				Host.ground = ground == null ? null : ground.GetComponent<Collider>();
				break;
			case "enter":
			case "hit":
				// For enter and hit the third word names a part, not a frame count. The part
				// lookup comes first, so an unknown part throws before the tag is checked.
				var part = Part(w.Length > 2 ? w[2] : null);
				var other = GameObject.FindGameObjectWithTag(w[1]);
				if (other == null) return false;
				if (w[0] == "enter")
				{
					// Both objects get the message with the other one's collider.
					part.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
					other.SendMessage("OnTriggerEnter", part.GetComponent<Collider>());
				}
				else
				{
					// Each side's Collision names the opposite object, and both take the other
					// object's position as the contact point.
					part.SendMessage("OnCollisionEnter", new Collision(other, other.transform.position));
					other.SendMessage("OnCollisionEnter", new Collision(part, other.transform.position));
				}
				break;
			default:
				// Any other first word is a GameObject.Find path and the second is the message.
				// For example, "Target Method 2.5" sends Method(2.5f).
				var target = GameObject.Find(w[0]);
				if (target == null) return false;
				// A third word that is not a number is ignored, and the message is then sent
				// without an argument.
				if (w.Length > 2 && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float number)) target.SendMessage(w[1], number);
				else target.SendMessage(w[1]);
				break;
		}
		Frames(1);
		return true;
	}

	public static string Status()
	{
		var ui = GameObject.Find("UI").transform;
		// Only the active direct children of UI are listed, in child order, and DoorL and DoorR
		// count as well.
		string screens = string.Join(" ", ui.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
		string labels = string.Join(" ", Host.Components<UILabel>().Select(l => l.name + "=" + l.text));
		string sounds = string.Join(" ", Host.Components<AudioSource>().Where(a => a.isPlaying).Select(a => a.name));
		var truck = Truck.GetComponent<TruckController>();
		var body = truck.body;
		var prefs = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		var web = GameObject.Find("PromoWebView").GetComponent<WebViewBehavior>();
		var gps = GameObject.FindGameObjectWithTag("Cake").GetComponent<GooglePlayServices_Data>();
		// Decimals are printed with a dot and two places, so 3.14159 prints as 3.14. Spin is the
		// back-left wheel's z angular velocity and pitch is that of bikeSounds[2].
		return string.Format(CultureInfo.InvariantCulture,
			"screens: {0} | labels: {1} | sounds: {2} | truck x={3:0.00} v={4:0.00} spin={5:0.00} pitch={6:0.00} control={7} | banner {8}, interstitials {9} | {10} | web {11} {12} | money {13} score {14} stars {15} unlocked {16}",
			screens, labels, sounds, body.position.x, body.velocity.x, truck.backWheelL.GetComponent<Rigidbody>().angularVelocity.z,
			GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().bikeSounds[2].pitch, TruckController.isControllable,
			BannerView.last != null && BannerView.last.bShown ? "shown" : "hidden", InterstitialAd.iShown,
			gps.GetSignInStatus() ? "signed in" : "signed out", web.url, web.visibility ? "shown" : "hidden",
			prefs.GetTotalMoney(), prefs.GetTotalScore(), prefs.GetTotalStarCount(), prefs.GetUnlockedLevelCount());
	}
}
