// Stand-in for iTween and its iTweenPath editor component: a tween's end value is set at once; its
// `oncomplete` is sent as a message once the tween's time has passed in game time, unless Stop on
// that object dropped it first; PutOnPath places an object along a path's straight segments;
// iTweenPath keeps named node lists in the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuart, easeOutBack }

	// A running tween is a component on its target, as in iTween: what it sends when its time is up.
	string sOnComplete;
	float fTimeLeft;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static Vector3 With(Vector3 v, Hashtable args)
	{
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	static void Complete(GameObject target, Hashtable args)
	{
		if (!args.ContainsKey("oncomplete")) return;
		var tween = target.AddComponent<iTween>();
		tween.sOnComplete = (string)args["oncomplete"];
		tween.fTimeLeft = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
	}

	void Update()
	{
		if ((fTimeLeft -= Time.deltaTime) > 0) return;
		Destroy(this);
		SendMessage(sOnComplete);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (args["path"] is Vector3[] path && path.Length > 0) target.transform.position = path[path.Length - 1];
		else target.transform.position = With(target.transform.position, args);
		Complete(target, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = With(target.transform.localScale, args);
		Complete(target, args);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		target.transform.localScale = scale;
	}

	// Drops the tweens still running on the target, so their oncomplete is never sent.
	public static void Stop(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>())
		{
			tween.enabled = false;
			Destroy(tween);
		}
	}

	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		float total = 0;
		for (int i = 1; i < path.Length; i++) total += Vector3.Distance(path[i - 1], path[i]);
		float left = Mathf.Clamp01(percent) * total;
		for (int i = 1; i < path.Length; i++)
		{
			float d = Vector3.Distance(path[i - 1], path[i]);
			if (left <= d || i == path.Length - 1)
			{
				target.transform.position = Vector3.Lerp(path[i - 1], path[i], d > 0 ? left / d : 1);
				return;
			}
			left -= d;
		}
		target.transform.position = path[0];
	}
}

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		var path = Host.Components<iTweenPath>().FirstOrDefault(p => p.pathName == requestedName);
		if (path == null)
		{
			Debug.LogError("No path with that name (" + requestedName + ") exists! Are you sure you wrote it correctly?");
			return null;
		}
		return path.nodes.ToArray();
	}
}
