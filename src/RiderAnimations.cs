/*
 * Rider animation state names, kept as string constants.
 */
using UnityEngine;

public class RiderAnimations : MonoBehaviour
{
  public const string stunt = "Stunt";
  public const string idle = "Idle";
  public const string celebrate = "Celebrate";
  public const string drive = "Drive";
  public const string wave = "Wave";
}
