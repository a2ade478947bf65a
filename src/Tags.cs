/*
 * Gathers tag names as string constants that are compared against Collider and GameObject tags
 * elsewhere, for example Tags.bodyTrigger and Tags.obstacle. Each value must match a tag defined
 * in the project exactly, including case, or the == comparisons simply come out false.
 */
using UnityEngine;

public class Tags : MonoBehaviour
{
  //Tags
  public const string cake = "Cake";
  public const string gameController = "GameController";
  public const string mainCamera = "MainCamera";
  public const string ground = "Ground";
  public const string monsterTruck = "MonsterTruck";
  public const string blast = "Blast";
  public const string ladder = "Ladder";
  public const string bodyTrigger = "BodyTrigger";
  public const string finish = "Finish";
  public const string cameraTarget = "CameraTarget";
  public const string cameraChange = "CameraChange";
  public const string cameraLust = "CameraLust";
  public const string perfectLanding = "PerfectLanding";
  public const string star = "Star";
  public const string obstacle = "Obstacle";
  public const string bonus = "Bonus";
  public const string finishBarrel = "FinishBarrel";
  public const string dustArea = "DustArea";
  public const string sound = "Sound";
  public const string brick = "Brick";
  public const string rampRing = "RampRing";
  public const string dragger = "Dragger";
  public const string draggerStart = "DraggerStart";
  public const string rocketPower = "RocketPower";
  /// <summary>
  /// The field name and its value differ, so search by the value when tracing where this tag is
  /// used.
  /// </summary>
  public const string roadTouch = "Ouch";
}
