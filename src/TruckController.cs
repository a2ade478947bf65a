/*
 * Drives the monster truck from TouchZone touch flags and keyboard or joystick keys, and handles
 * start, finish, crash, stunts and nitro. Update reads input into private flags, tracks the flip
 * angle, sets engine pitch and handles a crash once; FixedUpdate turns those flags into wheel
 * torque, drag, air rotation and a ground raycast that sets inAir. Static flags crash, crashed,
 * isControllable, isReady and breakTruck are shared with other scripts, such as BarrelBlast
 * setting crash. Stunts hide the truck, spin a dummy and score on a full turn.
 */
using UnityEngine;
using System.Collections;
 
public class TruckController : MonoBehaviour {
	 
	//if the truck is not in air
	private bool onGround;
	
	/// <summary>
	/// Set only by FixedUpdate's wheel raycasts; a stunt in progress ends in a crash once this
	/// turns false.
	/// </summary>
	private bool inAir;
	
	public float speed = 60;
	
	public float acceleration = 10;
	
	public float groundedWeightFactor = 20;
	
	/// <summary>
	/// Scaled by 100 and the frame time into the z torque applied in the air; nitro raises it to
	/// 4000.
	/// </summary>
	public float inAirRotationSpeed = 10;
	
	public float wheelieStrength = 15;
	
	/// <summary>
	/// Shared with other scripts; false until the first forward input after isReady, and false
	/// again after a crash or finish.
	/// </summary>
	public static bool isControllable = true;
	
	PlayerPrefsData playerPrefsData;
	TouchZone touchZone;
	CakeFactory cakeFactory;
	SoundControl soundControl;
	
	/// <summary>
	/// Raycast results kept as fields; only their collider tags are read.
	/// </summary>
	RaycastHit hitB;
	RaycastHit hitF;

	//sound source
	AudioSource audioSource;
	
	//starting sound pitch
	private float pitch;
	
	//check if the user successfully flipped
	private bool flip = false;
	
	//check if car is accelerating
	private bool accelerate = false;
	
	//check if car is braking
	private bool brake = false;
	
	//check if truck is steering left
	private bool left = false;
	
	//check if truck is steering right
	private bool right = false;
	
	//checks if left involves an animation
	private bool bLeftAnimated = false;
	
	//checks if right involves an animation
	private bool bRightAnimated = false;
	
	//checks if christ involves an animation
	private bool bChrist = false;
	private bool bChristAnimated = false;
	
	//checks if superman involves an animation
	private bool bSuperman = false;
	private bool bSupermanAnimated = false;
	
	//checks if sidekick involves an animation
	private bool bSideKick = false;
	private bool bSideKickAnimated = false;
	
	//checks if truck has crashed
	public static bool crash = false;
	/// <summary>
	/// Set inside the crash block so that block runs once; crash itself is set by other scripts and
	/// by a failed stunt.
	/// </summary>
	public static bool crashed = false;
	
	//checks if truck has broken down
	public static bool breakTruck = false;
	
	//two main parts of the truck
	public Rigidbody body;
	public Transform shock;
	
	public Transform shockf;
	
	//wheel objects
	public Transform frontWheelL;
	public Transform frontWheelR;
	public Transform backWheelL;
	public Transform backWheelR;
	
	/// <summary>
	/// Baselines captured in Start; initialAngularVelocity and initialWheelMass are read back in
	/// FixedUpdate.
	/// </summary>
	private float initialAngularVelocity;
	private float initialBodyDrag;
	private float initialWheelDrag;
	private float initialWheelMass;
	private float initialBodyMass;
	
	//checks if truck is ready to start
	public static bool isReady = false;
	
	//particle emitter objects
	public ParticleSystem exhaustL;
	public ParticleSystem exhaustR;
	public ParticleSystem exhaustDummyL;
	public ParticleSystem exhaustDummyR;
	
	/// <summary>
	/// Rate for whichever exhaust pair is visible: the normal pair when driving, the dummy pair
	/// during a stunt.
	/// </summary>
	public float particleEmissionRate;
	public float brakeDrag;
	public float wheelIdleDrag;
	public float tiltMass;
	
	/// <summary>
	/// When set, left and right are forced off, so no air rotation is applied.
	/// </summary>
	public static bool flipDisabled = false;
	
	public GameObject stuntDummy;
	public GameObject stuntChar;
	public GameObject originalChar;
	
	/// <summary>
	/// True while a PerformStunt coroutine runs; blocks new stunt input and skips the tilt-flag and
	/// pitch updates.
	/// </summary>
	bool bStuntOn = false;
	
	Transform tCameraTarget;
	
	bool bLevelEnd = false;
	
	void Start(){
		// Truck parts share the MonsterTruck layer; their collisions with each other stay off
		// until a crash turns them back on.
		Physics.IgnoreLayerCollision(LayerMask.NameToLayer("MonsterTruck"),LayerMask.NameToLayer("MonsterTruck"));
		playerPrefsData = GameObject.FindGameObjectWithTag("Cake").GetComponent<PlayerPrefsData>();
		cakeFactory = GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>();
		touchZone = GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>();
		
		soundControl = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();
		
		// Static flags outlive scene loads, so they are reset here; control waits for isReady and
		// a forward input.
		crash = false;
		crashed = false;
		isControllable = false;
		breakTruck = true;
		
		tCameraTarget = body.transform.FindChild("CameraTarget");
		
		audioSource = soundControl.bikeSounds[2];
		
		// Baseline spin limit; off the throttle the limit is only lowered while it is above this
		// value.
		initialAngularVelocity = backWheelR.rigidbody.maxAngularVelocity;
		initialBodyDrag = body.drag;
		initialWheelMass = backWheelL.rigidbody.mass;
		initialWheelDrag = backWheelL.rigidbody.angularDrag;
		initialBodyMass = body.mass;
		
		CollisionSound.bPlaySound = true;
		
		exhaustL.emissionRate = 0;
		exhaustR.emissionRate = 0;
		
		exhaustDummyL.emissionRate = 0;
		exhaustDummyR.emissionRate = 0;
		
		//set the animation speed for the character
		originalChar.animation["Drive"].speed = 0.2f;
		originalChar.animation["Celebrate"].speed = 0.5f;
	}

	void Update () {
		// Runs on every frame while the level is finished and not failed; turning off control here
		// also stops the input and stunt handling below.
		if (cakeFactory.GetFinishStatus() == true && CakeFactory.bLevelFail == false) {
			isControllable = false;
			HideOnFinish.bHideObstacles = true;
			tCameraTarget.GetComponent<CameraTarget>().LevelEndCamera();
			cakeFactory.CheckStarConditions();
			GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().DisplayLevelComplete();
			originalChar.animation.Play("Celebrate");
			
			soundControl.otherSounds[2].volume = SoundControl.fSoundLevel;
			soundControl.Play_OtherSounds(2);
			
			soundControl.Stop_BikeSounds(1);
			soundControl.Stop_BikeSounds(4);
			soundControl.Stop_BikeSounds(3);
		}
		if (isControllable == true) {
			if (bStuntOn == false) {
				// Stunt keys are tested in order 1, 2, 3, so only one stunt starts per frame;
				// clearing all three touch flags consumes the tap.
				if (touchZone.bStunt1 == true || Input.GetKeyDown(KeyCode.Keypad1) == true || Input.GetKeyDown(KeyCode.Z) == true) {
					bStuntOn = true;
					StartCoroutine(PerformStunt(0));
					touchZone.bStunt1 = false;
					touchZone.bStunt2 = false;
					touchZone.bStunt3 = false;
				} else {
					if (touchZone.bStunt2 == true || Input.GetKeyDown(KeyCode.Keypad2) == true || Input.GetKeyDown(KeyCode.X) == true) {
						bStuntOn = true;
						StartCoroutine(PerformStunt(1));
						touchZone.bStunt1 = false;
						touchZone.bStunt2 = false;
						touchZone.bStunt3 = false;
					} else {
						if (touchZone.bStunt3 == true || Input.GetKeyDown(KeyCode.Keypad3) == true || Input.GetKeyDown(KeyCode.C) == true) {
							bStuntOn = true;
							StartCoroutine(PerformStunt(2));
							touchZone.bStunt1 = false;
							touchZone.bStunt2 = false;
							touchZone.bStunt3 = false;
						}
					}
				}
			}
			
			// Touch and keys are read as held states each frame; flipDisabled overrides both
			// directions.
			if (flipDisabled == false) {
				if ((touchZone.bFlipFront == true) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow)) {
					right = true;
				} else {
					right = false;
				}
			} else {
				right = false;
			}
			
			if (flipDisabled == false) {
				if ((touchZone.bFlipBack == true) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)) {
					left = true;
				} else {
					left = false;
				}
			} else {
				left = false;
			}
			
			if ((touchZone.bAccelerate == true) || Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.Joystick1Button0)) {
				accelerate = true;
			}
			else {
				accelerate = false;
			}
			
			if ((touchZone.bBrake == true) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.Joystick1Button1)) {
				brake = true;
			} else {
				brake = false;
			}
		} else {
			if (isReady == true && cakeFactory.GetFinishStatus() == false) {
				// Any forward input starts the run; clearing isReady makes this a one-time
				// hand-off.
				if ((touchZone.bAccelerate == true) || Input.GetAxisRaw("Vertical") > 0 || Input.GetKey(KeyCode.I) == true) {
					isControllable = true;
					tCameraTarget.GetComponent<CameraTarget>().SetInitialCamera();
					CameraLust.bReady = false;
					isReady = false;
				}
			}
		}
		
		if (isControllable == true) {
			// A body z angle strictly between 210 and 220 sets flip, and an angle above 320 or
			// below 30 clears it; Euler angles read back in 0 to 360, so a small negative tilt
			// reads near 360.
			if (body.rotation.eulerAngles.z > 210) {
				if (body.rotation.eulerAngles.z < 220) {
					flip = true;
				}
			}
		}
		if (isControllable == true) {
			if (body.rotation.eulerAngles.z > 320) {
				if (flip == true) {
					flip = false;
				}
			}
		}
		if (isControllable == true) {
			if (body.rotation.eulerAngles.z < 30) {
				if (flip == true) {
					flip = false;
				}
			}
		}
		if (bStuntOn == false) {
			// animation for LEFT button
			if (left == true && bLeftAnimated == false) {
				bLeftAnimated = true;
			} else {
				if (left == false && bLeftAnimated == true) {
					bLeftAnimated = false;
				}
			}
			
			// animation for RIGHT button
			if (right == true && bRightAnimated == false) {
				bRightAnimated = true;
			} else {
				if (right == false && bRightAnimated == true) {
					bRightAnimated = false;
				}
			}
			
			if (accelerate == true) {
				// Pitch from rear wheel spin: a squared spin of 600 with speed 60 and a 0.02 s
				// frame gives 10 * 0.02 = 0.2, plus 0.8 is 1.0, inside the 0.95 to 1.1 clamp.
				pitch = backWheelL.rigidbody.angularVelocity.sqrMagnitude / speed;
				pitch *= Time.deltaTime;
				pitch = Mathf.Clamp(pitch + 0.8f, 0.95f, 1.1f);
			}
			else {
				pitch = Mathf.Clamp(pitch - Time.deltaTime, 0.95f, 1.1f);
			}
		}
		
		// Runs once per crash: crashed is set inside, and control is removed so input stops.
		if (crash == true && crashed == false) {
			exhaustL.emissionRate = 0;
			exhaustR.emissionRate = 0;
			
			exhaustDummyL.emissionRate = 0;
			exhaustDummyR.emissionRate = 0;
			
			soundControl.otherSounds[1].volume = SoundControl.fSoundLevel;
			soundControl.Play_OtherSounds(1);
			
			isControllable = false;
			crashed = true;
			// The fail screen is skipped when the crash came from the finish barrel or after the
			// level is complete.
			if (RiderEventTrigger.bFinishBarrel == false && CakeFactory.bLevelComplete == false) {
				GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().DisplayLevelFailed();
			}
			soundControl.Stop_BikeSounds(2);
			soundControl.Stop_BikeSounds(4);
			soundControl.Stop_BikeSounds(1);
			// Destroying the suspension and wheel joints frees the parts before ExplodeBike runs
			// on the BreakBike component.
			if (breakTruck == true) {
				Destroy(shock.GetComponent<ConfigurableJoint>());
				Destroy(shockf.GetComponent<ConfigurableJoint>());
				
				Destroy(backWheelL.GetComponent<ConfigurableJoint>());
				Destroy(backWheelR.GetComponent<ConfigurableJoint>());
				
				Destroy(frontWheelL.GetComponent<ConfigurableJoint>());
				Destroy(frontWheelR.GetComponent<ConfigurableJoint>());
				GetComponent<BreakBike>().ExplodeBike();
			}
		
			// A very heavy body after the crash, and truck parts collide with each other again.
			body.mass = 10000;
			Physics.IgnoreLayerCollision(LayerMask.NameToLayer("MonsterTruck"),LayerMask.NameToLayer("MonsterTruck"), false);
		}
		
		// This clamp runs every frame after the one above, so the final pitch lies in 0.5 to 1.8
		// and drops by twice the frame time; 1.0 at 0.02 s becomes 0.96, and during a stunt it
		// keeps falling toward 0.5.
		pitch = Mathf.Clamp(pitch - (Time.deltaTime * 2), 0.5f, 1.8f);
		audioSource.pitch = pitch;
		
		if (bStuntOn == true) {
			// A stunt must stay airborne and move faster than 1 along x; touching down or slowing
			// ends it as a crash that breaks the truck.
			if (inAir == false || body.velocity.x <= 1.0f) {
				bStuntOn = false;
				crash = true;
				breakTruck = true;
			}
		}
		
		// Whenever control is gone, the stunt flag and any pending stunt taps are cleared.
		if (bStuntOn == true && isControllable == false) {
			bStuntOn = false;
			touchZone.bStunt1 = false;
			touchZone.bStunt2 = false;
			touchZone.bStunt3 = false;
		}
		
		// Falls back to Drive or Idle whenever no clip is playing, such as after Celebrate ends.
		if (originalChar.animation.isPlaying == false) {
			if (body.velocity.x > 0.5f) {
				originalChar.animation.Play("Drive");
			} else {
				originalChar.animation.Play("Idle");
			}
		}
	}

	void FixedUpdate () {
		if (isControllable == true) {
		// Each physics step adds a VelocityChange torque of -speed around z to all four wheels;
		// the rising maxAngularVelocity limit below is what caps their spin.
		if (accelerate) {
				//shock		
				shock.rigidbody.drag = 0;
				shockf.rigidbody.drag = 0;	
			
					backWheelL.rigidbody.AddTorque(new Vector3(0, 0, -speed), ForceMode.VelocityChange);
					backWheelR.rigidbody.AddTorque(new Vector3(0, 0, -speed), ForceMode.VelocityChange);	
					frontWheelL.rigidbody.AddTorque(new Vector3(0, 0, -speed), ForceMode.VelocityChange);
					frontWheelR.rigidbody.AddTorque(new Vector3(0, 0, -speed), ForceMode.VelocityChange);
					// Optional constant push along the body's right axis with strength NitroPush.
					if (pushTheCar == true) {
						body.AddForce(body.transform.right * NitroPush);
					}
					// While NitroForce is set, each physics step raises angular drag and air
					// rotation speed, starts another NitroFire coroutine and adds a fixed force.
					if (NitroForce == true) {
						body.angularDrag = 80;
						inAirRotationSpeed = 4000;
						
						nitroL.SetActive(true);
						nitroR.SetActive(true);
						
						StartCoroutine(NitroFire());
						body.AddForce(3000, 2000, 0);
						
					} else {
						if (bStuntOn == true) {
							exhaustL.emissionRate = 0;
							exhaustR.emissionRate = 0;
							
							exhaustDummyL.emissionRate = particleEmissionRate;
							exhaustDummyR.emissionRate = particleEmissionRate;
						} else {
							exhaustDummyL.emissionRate = 0;
							exhaustDummyR.emissionRate = 0;
							
							exhaustL.emissionRate = particleEmissionRate;
							exhaustR.emissionRate = particleEmissionRate;
						}
					}
					
					//SET SPEED FOR THE WHEELS
					if (backWheelR.rigidbody.maxAngularVelocity < speed) {
						backWheelL.rigidbody.maxAngularVelocity += (0.01f  * acceleration);
						backWheelR.rigidbody.maxAngularVelocity += (0.01f  * acceleration);
						
						frontWheelL.rigidbody.maxAngularVelocity += (0.01f  * acceleration);
						frontWheelR.rigidbody.maxAngularVelocity += (0.01f  * acceleration);
					}
				
				soundControl.Play_BikeMove();
				soundControl.Stop_BikeSounds(0);
				soundControl.Stop_BikeSounds(1);
				
				
				if (exhaustL.isPlaying == false) {
					exhaustL.emissionRate = particleEmissionRate;
					exhaustR.emissionRate = particleEmissionRate;
					
					exhaustDummyL.emissionRate = particleEmissionRate;
					exhaustDummyR.emissionRate = particleEmissionRate;
				}			
			
			}
			//if not accelerating, slow the wheelspeed
			else {
				// Off the throttle, the limit snaps to the size of the rear wheel's current z spin
				// (forward spin is negative z).
				if (backWheelR.rigidbody.maxAngularVelocity > initialAngularVelocity) {
					backWheelL.rigidbody.maxAngularVelocity = Mathf.Abs(backWheelR.rigidbody.angularVelocity.z);
					backWheelR.rigidbody.maxAngularVelocity = Mathf.Abs(backWheelR.rigidbody.angularVelocity.z);
					
					frontWheelL.rigidbody.maxAngularVelocity = Mathf.Abs(backWheelR.rigidbody.angularVelocity.z);
					frontWheelR.rigidbody.maxAngularVelocity = Mathf.Abs(backWheelR.rigidbody.angularVelocity.z);
				}
				
				soundControl.Play_BikeLeave();
				
				
				if (exhaustL.isPlaying == true || exhaustDummyL.isPlaying == true) {
					exhaustL.emissionRate = 0;
					exhaustR.emissionRate = 0;
					
					exhaustDummyL.emissionRate = 0;
					exhaustDummyR.emissionRate = 0;
				}
			}
			
			//if the truck is braking, slow the truck down
			if (brake) {	
				if (inAir == false) {
					shock.rigidbody.drag = brakeDrag;
					shockf.rigidbody.drag = brakeDrag;
					
					body.drag = brakeDrag;
				}
				
				DustEmitter.emitDust = true;
				
				if (inAir == false) {
					if (body.velocity.x > 0.1f) {
						soundControl.Play_BikeSounds(3);
					}
				}
								
			} else {
				//shock
				shock.rigidbody.drag = 0;
				shockf.rigidbody.drag = 0;
				
				body.drag = 0;
				
				DustEmitter.emitDust = false;
				
				soundControl.Stop_BikeSounds(3);
			}
				// Left adds positive z torque and right negative, left winning if both are held,
				// only in the air and scaled by the frame time; with no tilt the wheel mass
				// returns to its start value.
				if (left == true) {
					//apply a torque to the truck while it is in the air
					if (inAir == true) {
						body.AddTorque(new Vector3(0,0,1 * inAirRotationSpeed * 100 * Time.deltaTime));
					}
				}
				else if (right == true) {
					if (inAir == true) {
						body.AddTorque(new Vector3(0,0,1 * -inAirRotationSpeed * 100 * Time.deltaTime));
					}
				}
				else {
					//if not tilting left or right, restore wheel mass
						backWheelL.rigidbody.mass = initialWheelMass;
						backWheelR.rigidbody.mass = initialWheelMass;
						
						frontWheelL.rigidbody.mass = initialWheelMass;
						frontWheelR.rigidbody.mass = initialWheelMass;
				}
			
			
			//If the truck is in the grounded, do these checks
			if (Physics.Raycast(backWheelL.position, -body.transform.up, out hitB, backWheelL.collider.bounds.extents.y + 0.2f)) {
				//check if truck is on the ground
				if (hitB.collider.tag == "Ground") {
					onGround = true;
				} else {
					onGround = false;
				}
				
				if (hitB.collider.tag != "MonsterTruck" && hitB.collider.tag != "Star" && hitB.collider.tag != "CameraChange" && hitB.collider.tag != "DustArea" && hitB.collider.tag != "Ladder" && hitB.collider.tag != "Brick") {
					inAir = false;
				} else {
					inAir = true;
				}
			}
			else if (Physics.Raycast(frontWheelL.position, -body.transform.up, out hitF, frontWheelL.collider.bounds.extents.y + 0.2f)) {
				//check if truck is on the ground
				if (hitF.collider.tag == "Ground") {
					onGround = true;
				} else {
					onGround = false;
				}
				
				if (hitF.collider.tag != "MonsterTruck" && hitF.collider.tag != "Star" && hitF.collider.tag != "CameraChange" && hitF.collider.tag != "DustArea" && hitF.collider.tag != "Ladder" && hitF.collider.tag != "Brick") {
					inAir = false;
				} else {
					inAir = true;
				}
			}
			
			else {
				//check if truck is on the ground
				onGround = false;
				
				inAir = true;
			}
		}
		
		// Runs even without control, when onGround is no longer updated, so dust follows its last
		// value.
		if (onGround == true) {
			dustBL.emissionRate = 0.250f;
			dustBR.emissionRate = 0.250f;
		} else {
			dustBL.emissionRate = 0;
			dustBR.emissionRate = 0;
		}
	}
	
	IEnumerator StuntAnimation(string stuntIn, string stuntOut, int stuntNum){
		yield return null;
	}
	
	/// <summary>
	/// Plays one of three stunts by spinning stuntDummy until the chosen Euler component reaches
	/// 360, then shows a popup and adds that stunt's score. rotSpeed is fixed from the first
	/// frame's time, so at 0.02 s stunt 0 adds 6.84 degrees per frame and needs 53 frames. Either
	/// crash flag aborts with no score.
	/// </summary>
	IEnumerator PerformStunt(int stuntNum) {
		bool stuntDone = false;
		StuntStart();
		Vector3 tempRot = Vector3.zero;
		Vector3 initialPos = stuntChar.transform.localPosition;
		Vector3 stuntPos;
		// Riders 1 and 2 move toward fixed offsets during the stunt; other riders stay where they
		// are.
		if (CakeFactory.iSelectedRider == 1) {
			stuntPos = new Vector3(0.38f, 0.62f, initialPos.z);
		} else if (CakeFactory.iSelectedRider == 2) {
			stuntPos = new Vector3(0.28f, 0.34f, initialPos.z);
		} else {
			stuntPos = initialPos;
		}
		float rotSpeed;
		switch (stuntNum) {
		case 0: //Left right
			rotSpeed = Time.deltaTime * 0.95f;
			stuntChar.animation["Stunt"].speed = 3.8f;
			stuntChar.animation.Play("Stunt");
			while (tempRot.y < 360f) {
				// Progress pauses while time is stopped, but the loop still waits a frame each
				// pass.
				if (Time.timeScale > 0.0f) {
					stuntChar.transform.localPosition = Vector3.Lerp(stuntChar.transform.localPosition, stuntPos, Time.deltaTime * 4);
					tempRot += new Vector3(0f, 360f * rotSpeed, 0f);
					stuntDummy.transform.localEulerAngles = tempRot;
					
					// Once the remaining angle times rotSpeed is 0.8 or less, the rider eases back
					// to its start; at rotSpeed 0.019 that is within about 42 degrees of the end.
					if (((360f - tempRot.y) * rotSpeed) <= 0.8f && stuntDone == false) {
						stuntDone = true;
					}
					if (stuntDone == true) {
						stuntChar.transform.localPosition = Vector3.Lerp(stuntChar.transform.localPosition, initialPos, Time.deltaTime * 4);
					}
					if (crash == true) {
						StuntEnd();
						yield break;
					}
					if (crashed == true) {
						StuntEnd();
						yield break;
					}
				}
				yield return new WaitForEndOfFrame();
			}
			
			stuntDummy.transform.localEulerAngles = Vector3.zero;
			cakeFactory.ActivatePopup(3);
			cakeFactory.IncrementCurrentScore(CakeFactory.iSideKickScore);
			break;
		case 1: //Backward
			rotSpeed = Time.deltaTime * 0.7f;
			stuntChar.animation["Stunt"].speed = 2.8f;
			stuntChar.animation.Play("Stunt");
			while (tempRot.x < 360f) {
				if (Time.timeScale > 0.0f) {
					stuntChar.transform.localPosition = Vector3.Lerp(stuntChar.transform.localPosition, stuntPos, Time.deltaTime * 4);
					tempRot += new Vector3(360f * rotSpeed, 0f, 0f);
					stuntDummy.transform.localEulerAngles = tempRot;
					
					if (((360f - tempRot.x) * rotSpeed) <= 0.8f && stuntDone == false) {
						stuntDone = true;
					}
					if (stuntDone == true) {
						stuntChar.transform.localPosition = Vector3.Lerp(stuntChar.transform.localPosition, initialPos, Time.deltaTime * 4);
					}
					if (crash == true) {
						StuntEnd();
						yield break;
					}
					if (crashed == true) {
						StuntEnd();
						yield break;
					}
				}
				yield return new WaitForEndOfFrame();
			}
			
			stuntDummy.transform.localEulerAngles = Vector3.zero;
			cakeFactory.ActivatePopup(2);
			cakeFactory.IncrementCurrentScore(CakeFactory.iSupermanScore);
			break;
		case 2: //Diagonal
			rotSpeed = Time.deltaTime * 0.55f;
			stuntChar.animation["Stunt"].speed = 1.4f;
			stuntChar.animation.Play("Stunt");
			while (tempRot.y < 360f) {
				if (Time.timeScale > 0.0f) {
					stuntChar.transform.localPosition = Vector3.Lerp(stuntChar.transform.localPosition, stuntPos, Time.deltaTime * 4);
					// Diagonal turns x and y together; only y ends the loop.
					tempRot += new Vector3(360f * rotSpeed, 360f * rotSpeed, 0f);
					stuntDummy.transform.localEulerAngles = tempRot;
					
					if (((360f - tempRot.y) * rotSpeed) <= 0.8f && stuntDone == false) {
						stuntDone = true;
					}
					if (stuntDone == true) {
						stuntChar.transform.localPosition = Vector3.Lerp(stuntChar.transform.localPosition, initialPos, Time.deltaTime * 4);
					}
					if (crash == true) {
						StuntEnd();
						yield break;
					}
					if (crashed == true) {
						StuntEnd();
						yield break;
					}
				}
				yield return new WaitForEndOfFrame();
			}
			
			stuntDummy.transform.localEulerAngles = Vector3.zero;
			cakeFactory.ActivatePopup(1);
			cakeFactory.IncrementCurrentScore(CakeFactory.iChristScore);
			break;
		}
		// Snaps the rider home in case the easing had not finished.
		stuntChar.transform.localPosition = initialPos;
		StuntEnd();
		yield return null;
	}
	
	/// <summary>
	/// Hides the truck and rider and shows the stunt dummy; also forces the time scale back to 1.
	/// </summary>
	void StuntStart() {
		tCameraTarget.GetComponent<CameraTarget>().StuntStartCamera();
		
		body.renderer.enabled = false;
		
		backWheelL.renderer.enabled = false;
		backWheelR.renderer.enabled = false;
		
		frontWheelL.renderer.enabled = false;
		frontWheelR.renderer.enabled = false;
		
		stuntDummy.SetActive(true);
		originalChar.SetActive(false);
		
		Time.timeScale = 1f;
	}
	
	/// <summary>
	/// Undoes StuntStart and restores normal exhaust; called on both the scored and aborted paths,
	/// and clears bStuntOn.
	/// </summary>
	void StuntEnd() {
		bStuntOn = false;
		body.renderer.enabled = true;
		
		backWheelL.renderer.enabled = true;
		backWheelR.renderer.enabled = true;
		
		frontWheelL.renderer.enabled = true;
		frontWheelR.renderer.enabled = true;
		
		stuntDummy.SetActive(false);
		
		exhaustL.emissionRate = particleEmissionRate;
		exhaustR.emissionRate = particleEmissionRate;
		
		exhaustDummyL.emissionRate = 0;
		exhaustDummyR.emissionRate = 0;
		originalChar.SetActive(true);
		
		tCameraTarget.GetComponent<CameraTarget>().StuntEndCamera();
	}
	
	public GameObject nitroR;
	public GameObject nitroL;

	public GameObject nitroDummyR;
	public GameObject nitroDummyL;
	public Transform pushCar;
	public bool pushTheCar = false;
	public bool NitroForce = false;
	public float NitroPush = 0;
	public ParticleSystem dustBL;
	public ParticleSystem dustBR;
	
	/// <summary>
	/// For 2.5 s of scaled time shows the nitro or dummy nitro pair to match the stunt state and
	/// holds all exhaust at zero, then hides both pairs; overlapping copies each hide them when
	/// they end.
	/// </summary>
	IEnumerator NitroFire(){
		float t = 2.5f;
		while (t > 0) {
			t -= Time.deltaTime;
			if (bStuntOn == true) {
				nitroL.SetActive(false);
				nitroR.SetActive(false);
				nitroDummyL.SetActive(true);
				nitroDummyR.SetActive(true);
			} else {
				nitroL.SetActive(true);
				nitroR.SetActive(true);
				nitroDummyL.SetActive(false);
				nitroDummyR.SetActive(false);
			}
			
			exhaustL.emissionRate = 0;
			exhaustR.emissionRate = 0;
			
			exhaustDummyL.emissionRate = 0;
			exhaustDummyR.emissionRate = 0;
			yield return null;
		}
		
		nitroL.SetActive(false);
		nitroR.SetActive(false);
		
		nitroDummyL.SetActive(false);
		nitroDummyR.SetActive(false);
	}
}
