// Stand-in for the SmoothFollow camera script from Unity's standard assets: only the values the
// game sets (target, distance, height), kept as plain state.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
}
