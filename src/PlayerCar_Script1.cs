/*
 * Drives a two-front-wheel vehicle from static input values (throttle, brakeTorque, xAxis) and the
 * space key, derives engine RPM and a gear from wheel speed, and checks every frame whether the
 * trailer, then the truck, sits inside its parking marker. Update runs the wheel physics and the
 * touch trackers. OnGUI draws the controls and a countdown, then reads the shared flags
 * levelCompleted, isCrashed, timeOver and isPaused to freeze the rigidbodies and show one dialog.
 * Pausing saves the elapsed time so that resuming can extend the time limit by the paused span.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PlayerCar_Script1 : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public Texture Starttexture;
	public Texture buttontexture;
	public GUIStyle labels;
	public Texture ForwardButtonNormalText;
	public Texture ForwardButtonActiveText;
	public Texture2D TitleTexture;
	public Texture2D levelfailedtxture;
	public Texture2D LevelPausedTexture;
	public Texture ParkingToggleBtn;
	public Texture ReverseToggleBtn;
	public Texture CameraButtonStyle;
	public GUIStyle RestartButtonStyle;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle NextButtonStyle;
	public GUIStyle PausedButtonStyle;
	public GUIStyle ResumeButtonStyle;
	public Texture BrakeButtonNormalText;
	public Texture BrakeButtonActiveText;
	[NonSerialized]
	public static bool ForwardButtonPressed;
	[NonSerialized]
	public static bool BackwardButtonPressed;
	[NonSerialized]
	public static bool CameraViewChanged;
	[NonSerialized]
	public static bool BrakeButtonPressed;
	[NonSerialized]
	public static bool isParkingGear = true;
	public bool levelCompleted;
	public bool isCrashed;
	public bool timeOver;
	[NonSerialized]
	public static bool crashed = true;
	[NonSerialized]
	public static bool cameraTouchEnabled = true;
	[NonSerialized]
	public static Rect btnForwardRect;
	[NonSerialized]
	public static Rect btnBackwardRect;
	[NonSerialized]
	public static Rect tglbtnParkingRect;
	[NonSerialized]
	public static Rect btnBrakeRect;
	private Rect GroupRect;
	private Rect CameraRect;
	private Rect pauseRect;
	private Rect DialogBoxRect;
	/// <summary>
	/// Indexed by CurrentGear in Update, so it must hold at least one entry; downshifting only ever
	/// picks indices 1 through Length-2.
	/// </summary>
	public float[] GearRatio;
	public int CurrentGear;
	/// <summary>
	/// Kept in step with trackerLookup, which maps a fingerId to its tracker; BeginTracking and
	/// EndTracking update both.
	/// </summary>
	public ArrayList trackers = new ArrayList();
	public Hashtable trackerLookup = new Hashtable();
	public float EngineTorque = 50.0f;
	public float MaxEngineRPM = 300.0f;
	public float MinEngineRPM = 100.0f;
	[NonSerialized]
	public static float throttle;
	[NonSerialized]
	public static float brakeTorque;
	private float EngineRPM;
	public GUISkin mainskin;
	private bool doWindow0 = false;
	public GUIStyle style;
	private eCameraAngles cameraCurrentView = eCameraAngles.Normal;
	private egamestate gmstate = egamestate.play;
	[NonSerialized]
	public static float xAxis;
	public AudioSource aud;
	public AudioClip diconnectbodysounds;
	public AudioClip enginstartsound;
	public AudioClip Idlesound;
	public bool TrailerParked;
	public bool isPaused;
	public bool issleepede;
	public int w;
	public int h;
	/// <summary>
	/// Set in Awake, then overwritten every OnGUI while play continues with seconds since level
	/// load plus one, so it doubles as elapsed time.
	/// </summary>
	public int startTime;
	public int Etimer;
	public int timer;
	/// <summary>
	/// Level time limit in seconds; resuming from pause adds the paused span to it.
	/// </summary>
	public double timeDuration = 160;
	public ConfigurableJoint myJoint;

	public virtual void Awake()
	{
		startTime = (int)Time.time;
	}

	public virtual void Start()
	{
		
		// On level3 the trailer counts as already parked, so only the truck-in-marker check can
		// complete the level.
		if (Application.loadedLevelName == "level3")
		{
			TrailerParked = true;
			print("success");
		}
		Vector3 centerOfMass = this.rigidbody.centerOfMass;
		// Moves the centre of mass to local height zero while keeping its x and z.
		centerOfMass.y = 0f;
		this.rigidbody.centerOfMass = centerOfMass;
		w = Screen.width;
		h = Screen.height;
		ForwardButtonNormalText = (Texture)Resources.Load("accel-off");
		ForwardButtonActiveText = (Texture)Resources.Load("accel-on");
		ParkingToggleBtn = (Texture)Resources.Load("parking");
		ReverseToggleBtn = (Texture)Resources.Load("reverse");
		BrakeButtonNormalText = (Texture)Resources.Load("brake");
		BrakeButtonActiveText = (Texture)Resources.Load("brake");
		TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
		levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
		buttontexture = (Texture)Resources.Load("button");
		CameraButtonStyle = (Texture)Resources.Load("camera");
		diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-sound");
		enginstartsound = (AudioClip)Resources.Load("startsound");
		Idlesound = (AudioClip)Resources.Load("EngineIdle");
		LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
		RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-btn-off");
		RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-btn-on");
		RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-btn-on");
		LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-btn-off");
		LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-btn-on");
		LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-btn-on");
		NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
		NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
		NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
		PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause-off");
		PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause-on");
		PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause-on");
		ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
		ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
		ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
		// Each rect is a fraction of the screen; on 1000x500 the accelerator sits at (880, 375)
		// and is 100x110 pixels.
		btnForwardRect = new Rect(0.88f * w, 0.75f * h, 0.1f * w, 0.22f * h);
		btnBackwardRect = new Rect(0.67f * w, 0.88f * h, 0.1f * w, 0.1f * h);
		// Width and height both use 0.18*w, so the gear toggle stays square on any aspect ratio.
		tglbtnParkingRect = new Rect(0.81f * w, 0.43f * h, 0.18f * w, 0.18f * w);
		btnBrakeRect = new Rect(0.735f * w, 0.82f * h, 0.125f * w, 0.15f * h);
		// Fixed 350-pixel group; ShowDialog places all of its buttons relative to this corner.
		GroupRect = new Rect(Screen.width / 2 - 200, Screen.height / 2 - 200, 350f, 350f);
		DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300f, 300f);
		CameraRect = new Rect(0.88f * w, 0.01f * h, 0.1f * w, 0.1f * h);
		pauseRect = new Rect(0.01f * w, 0.01f * h, 0.1f * w, 0.1f * h);
		CameraViewChanged = false;
		cameraCurrentView = eCameraAngles.Normal;
		labels.normal.textColor = Color.yellow;
		labels.font = (Font)Resources.Load("28 Days Later_0");
		myJoint = (ConfigurableJoint)GetComponent("ConfigurableJoint");
		// The start sound plays once at once; the idle clip starts two seconds later as the main
		// clip.
		this.audio.PlayOneShot(enginstartsound);
		this.audio.clip = Idlesound;
		this.audio.PlayDelayed(2f);
	}

	public virtual void Update()
	{
		// Resets the brake to 0 or 1000 every frame, before the static brakeTorque is applied as a
		// floor further down.
		if (Input.GetKey("space"))
		{
			FrontLeftWheel.brakeTorque = 1000;
			FrontRightWheel.brakeTorque = 1000;
		}
		else
		{
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque = 0;
		}

		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();

		// Drag grows with speed: at 25 units per second drag is 0.1.
		this.rigidbody.drag = this.rigidbody.velocity.magnitude / 250;
		// Average wheel rpm times the current ratio; rpms of 40 and 60 with ratio 4 give 200.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear];
		ShiftGears();
		// Pitch rises from 1 with RPM and is capped at 2; 150 out of a maximum of 300 gives 1.5.
		this.audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
		if (this.audio.pitch > 2.0f) this.audio.pitch = 2.0f;
		
		// Looked up by name every frame; all four objects must exist, or the position reads below
		// throw NullReferenceException.
		GameObject parkArea = GameObject.Find("parkarea");
		GameObject truck = GameObject.Find("Model_Trucks_Doser");
		GameObject trailer = GameObject.Find("trialer");
		GameObject trailerParkArea = GameObject.Find("parksimble");
		
		// The truck counts as parked when its x and z are both within 0.8 of the marker; height is
		// ignored.
		if (TrailerParked && truck.transform.position.x <= parkArea.transform.position.x + 0.8f && truck.transform.position.x >= parkArea.transform.position.x - 0.8f && truck.transform.position.z <= parkArea.transform.position.z + 0.8f && truck.transform.position.z >= parkArea.transform.position.z - 0.8f)
		{
			print("level completed");
			levelCompleted = true;
		}
		
		if (!TrailerParked)
		{
			// When the trailer reaches its marker, the joint is destroyed, the wheelcollider
			// object is deactivated and the trailer's rigidbody is removed, which leaves the
			// trailer behind. TrailerParked then switches later frames to the truck check.
			if (trailer.transform.position.x <= trailerParkArea.transform.position.x + 0.8f && trailer.transform.position.x >= trailerParkArea.transform.position.x - 0.8f && trailer.transform.position.z <= trailerParkArea.transform.position.z + 0.8f && trailer.transform.position.z >= trailerParkArea.transform.position.z - 0.8f)
			{
				print("level completed");


				Destroy(myJoint);
				GameObject.Find("wheelcollider").active = false;
				Destroy(GameObject.Find("trialer").rigidbody);
				this.audio.PlayOneShot(diconnectbodysounds);
				TrailerParked = true;
			}
		}
		
		// Lower ratios give more torque: EngineTorque 50, ratio 2 and full throttle give 25.
		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * throttle;
		FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * throttle;
		// Mathf.Max keeps the 1000 space-key brake when it exceeds the static brakeTorque.
		FrontLeftWheel.brakeTorque = Mathf.Max(FrontLeftWheel.brakeTorque, brakeTorque);
		FrontRightWheel.brakeTorque = Mathf.Max(FrontRightWheel.brakeTorque, brakeTorque);
		FrontLeftWheel.steerAngle = 10 * xAxis;
		FrontRightWheel.steerAngle = 10 * xAxis;
		
		// Clean runs on every tracker before touches are matched, and any tracker whose isDirty is
		// false after the pass is ended.
		foreach (TouchTracker value in trackers)
		{
			value.Clean();
		}

		foreach(Touch touch in Input.touches)
		{
			// Hashtable returns null for an unknown key, so a new fingerId falls through to
			// BeginTracking.
			TouchTracker tracker = trackerLookup[touch.fingerId] as TouchTracker;

			if (tracker != null)
			{
				tracker.Update(touch);
			}
			else
			{
				BeginTracking(touch);
			}
		}

		// Finished trackers are gathered first because EndTracking removes from trackers, and
		// changing an ArrayList inside its own foreach throws InvalidOperationException.
		ArrayList toRemove = new ArrayList();

		foreach (TouchTracker value in trackers)
		{
			if (!value.isDirty)
			{
				toRemove.Add(value);
			}
		}

		foreach (TouchTracker value in toRemove)
		{
			EndTracking(value);
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts)
		{
			// The isCrashed guard makes the crash sound play only once, even when several contacts
			// hit the RedBlock.
			if (contact.otherCollider.name.Equals("RedBlock") && !isCrashed)
			{
				isCrashed = true;
				this.audio.PlayOneShot(diconnectbodysounds);
			}
		}
	}

	/// <summary>
	/// Registers the tracker in both the list and the fingerId lookup, so later frames update it
	/// instead of creating a new one.
	/// </summary>
	public virtual TouchTracker BeginTracking(Touch touch)
	{
		TouchTracker tracker = new TouchTracker(touch);
		trackers.Add(tracker);
		trackerLookup[touch.fingerId] = tracker;
		return tracker;
	}

	public virtual void EndTracking(TouchTracker tracker)
	{
		tracker.End();
		trackers.Remove(tracker);
		// Sets the key to null instead of removing it; the lookup then gives null either way, so
		// the finger is treated as new if it appears again.
		trackerLookup[tracker.fingerId] = null;
	}

	public virtual void OnGUI()
	{
		showgui();
		// Computed after showgui has refreshed startTime; with timeDuration 160 and startTime 31,
		// Etimer is 129.
		Etimer = (int)(timeDuration - startTime);
	}

	public virtual void showgui()
	{
		if (gmstate == egamestate.play)
		{
			playstate();
		}
		// startTime stops advancing once the level ends, crashes or pauses, which freezes the
		// displayed countdown.
		if (!levelCompleted && !isCrashed && !isPaused)
		{
			startTime = (int)Time.timeSinceLevelLoad + 1;
		}
		// When elapsed time reaches the limit, the timer box is no longer drawn and timeOver
		// triggers the time-over dialog below.
		if (startTime < timeDuration)
		{
			GUI.Box(new Rect(0.75f * w, 0.02f * h, 200f, 40f), "Time : " + Etimer, labels);
		}
		else
		{
			timeOver = true;
		}

		// These end-state blocks run on every OnGUI call while their flags stay set, so the
		// rigidbody is put to sleep and the dialog redrawn each frame.
		if (levelCompleted && TrailerParked && !isCrashed)
		{
			this.transform.rigidbody.Sleep();
			if (!TrailerParked)
			{
				GameObject.Find("trialer").rigidbody.Sleep();
			}
			// Disabling the tuchsteering1 component on the car stops steering input once play
			// ends.
			GetComponent<tuchsteering1>().enabled = false;
			gmstate = egamestate.nonplay;
			
			ShowDialog(eDialogs.Success);
			this.audio.Pause();
		}
		
		if (!levelCompleted && isCrashed)
		{
			this.transform.rigidbody.Sleep();
			if (!TrailerParked)
			{
				GameObject.Find("trialer").rigidbody.Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering1>().enabled = false;
			
			ShowDialog(eDialogs.Crashed);
			this.audio.Pause();
		}
		
		
		// time out failed;
		if (timeOver && !isCrashed && !levelCompleted)
		{
			
			this.transform.rigidbody.Sleep();
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering1>().enabled = false;
			if (!TrailerParked)
			{
				GameObject.Find("trialer").rigidbody.Sleep();
			}
			ShowDialog(eDialogs.TimeOver);
			this.audio.Pause();
		}

		// The pause dialog shows only when no other end state applies, so a crash or time-out
		// takes priority.
		if (isPaused && !timeOver && !levelCompleted && !isCrashed)
		{
			this.transform.rigidbody.Sleep();
			gmstate = egamestate.nonplay;
			ShowDialog(eDialogs.Paused);
			this.audio.Pause();
			if (!TrailerParked)
			{
				GameObject.Find("trialer").rigidbody.Sleep();
			}
		}
	}

	public virtual void playstate()
	{
		
		// Restarts the clip when it has stopped, which undoes the Pause or Stop from a dialog once
		// play resumes.
		if (!this.audio.isPlaying)
		{
			this.audio.Play();
		}

		if (ForwardButtonPressed)
		{
			GUI.DrawTexture(btnForwardRect, ForwardButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnForwardRect, ForwardButtonNormalText);
		}
		if (isParkingGear)
		{
			GUI.DrawTexture(tglbtnParkingRect, ParkingToggleBtn);
		}
		else
		{
			GUI.DrawTexture(tglbtnParkingRect, ReverseToggleBtn);
		}
		if (BrakeButtonPressed)
		{
			GUI.DrawTexture(btnBrakeRect, BrakeButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
		}
		if (GUI.Button(CameraRect, CameraButtonStyle))
		{
			setCameraView();
		}

		
		// Saves the elapsed time at the moment of pausing so that Resume can measure how long the
		// pause lasted.
		if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
		{
			isPaused = true;
			this.audio.Stop();
			timer = startTime;
			this.transform.rigidbody.Sleep();
		}
		// Set after the buttons above are drawn, so it only affects GUI drawn later.
		GUI.skin = mainskin;

	}

	/// <summary>
	/// Draws one dialog inside GroupRect; each button loads a scene or resumes, and Resume is the
	/// only button that returns to play without a reload.
	/// </summary>
	public virtual void ShowDialog(eDialogs dialog)
	{
		
		if (dialog == eDialogs.Success)
		{
			
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(20f, 10f, 280f, 300f), TitleTexture);
			
			if (GUI.Button(new Rect(100f, 110f, 140f, 30f), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("LevelsMenu");
			}
			
			if (GUI.Button(new Rect(100f, 160f, 140f, 30f), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			
			if (GUI.Button(new Rect(100f, 210f, 140f, 30f), string.Empty, NextButtonStyle))
			{
				// Loads the next scene by build index, so a following level must be in the build
				// list.
				Application.LoadLevel(Application.loadedLevel + 1);
			}
			
			GUI.EndGroup();
		}
		else
		{ 
			if (dialog == eDialogs.Crashed)
			{
				GUI.BeginGroup(GroupRect);
				GUI.DrawTexture(new Rect(20f, 10f, 280f, 200f), levelfailedtxture);
				if (GUI.Button(new Rect(100f, 90f, 140f, 30f), string.Empty, RestartButtonStyle))
				{
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (GUI.Button(new Rect(100f, 140f, 140f, 30f), string.Empty, LevelsButtonStyle))
				{
					Application.LoadLevel("LevelsMenu");
				}
				GUI.EndGroup();
			}
			else
			{ 
				if (dialog == eDialogs.TimeOver)
				{
					GUI.BeginGroup(GroupRect);
					GUI.DrawTexture(new Rect(20f, 10f, 280f, 200f), levelfailedtxture);
					if (GUI.Button(new Rect(100f, 90f, 140f, 30f), string.Empty, RestartButtonStyle))
					{
						Application.LoadLevel(Application.loadedLevelName);
					}
					if (GUI.Button(new Rect(100f, 140f, 140f, 30f), string.Empty, LevelsButtonStyle))
					{
						Application.LoadLevel("LevelsMenu");
					}
					GUI.EndGroup();
				}
				else if (dialog == eDialogs.Paused)
				{
						GUI.BeginGroup(GroupRect);
						GUI.DrawTexture(new Rect(20f, 10f, 280f, 300f), LevelPausedTexture);
						if (GUI.Button(new Rect(100f, 110f, 140f, 30f), string.Empty, ResumeButtonStyle))
						{
							isPaused = false;
							gmstate = egamestate.play;
							// Extends the limit by the paused span: paused with timer 41 and
							// resumed at 51.5 seconds, 10.5 is added.
							timeDuration+=Time.timeSinceLevelLoad-timer;
						}
						if (GUI.Button(new Rect(100f, 160f, 140f, 30f), string.Empty, RestartButtonStyle))
						{
							Application.LoadLevel(Application.loadedLevelName);
						}
						if (GUI.Button(new Rect(100f, 210f, 140f, 30f), string.Empty, LevelsButtonStyle))
						{
							Application.LoadLevel("LevelsMenu");
						}
						GUI.EndGroup();
					}
			}
		}
	}

	/// <summary>
	/// A simpler success dialog with only a restart button, drawn whenever levelCompleted is set.
	/// </summary>
	public virtual void dialog()
	{
		
		if (levelCompleted)
		{
			
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(20f, 10f, 280f, 300f), TitleTexture);
			if (GUI.Button(new Rect(100f, 90f, 100f, 30f), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Cycles Normal, BackView, topview, steeringview and back to Normal. The first two steps
	/// rebuild the camera pose from the car's transform, while the last two rotate and move the
	/// camera relative to its current pose, so they depend on the step before. Requires a child
	/// named "Main Camera".
	/// </summary>
	public virtual void setCameraView()
	{
		if (cameraCurrentView == eCameraAngles.Normal)
		{
			CameraViewChanged = true;
			// Only BackView enables camera touch; the other three views turn it off.
			cameraTouchEnabled = true;
			this.transform.FindChild("Main Camera").transform.position = this.transform.position;
			this.transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
			this.transform.FindChild("Main Camera").transform.rotation = this.transform.rotation;
			this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
			this.transform.FindChild("Main Camera").transform.position = this.transform.FindChild("Main Camera").transform.position + this.transform.forward * (-10) + this.transform.up * 12;
			cameraCurrentView = eCameraAngles.BackView;
		}
		else
		{
			if (cameraCurrentView == eCameraAngles.BackView)
			{
				cameraTouchEnabled = false;
				this.transform.FindChild("Main Camera").transform.position = this.transform.position;
				this.transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
				this.transform.FindChild("Main Camera").transform.rotation = this.transform.rotation;
				this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
				this.transform.FindChild("Main Camera").transform.position = this.transform.FindChild("Main Camera").transform.position + this.transform.forward * (-20) + this.transform.up * 3;
				cameraCurrentView = eCameraAngles.topview;
			}
			else
			{
				if (cameraCurrentView == eCameraAngles.topview)
				{
					cameraTouchEnabled = false;
					this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(-21.80141f, 0, 0));
					this.transform.FindChild("Main Camera").transform.Translate(new Vector3(0, 14, 8));
					this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(70, 0, 0));
					cameraCurrentView = eCameraAngles.steeringview;
				}
				else
				{
					if (cameraCurrentView == eCameraAngles.steeringview)
					{
						cameraTouchEnabled = false;
						this.transform.FindChild("Main Camera").transform.Translate(new Vector3(-5.8f, 20, 20.08f));
						this.transform.FindChild("Main Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
						cameraCurrentView = eCameraAngles.Normal;
						// CameraViewChanged stays true from BackView until the cycle returns here
						// to Normal.
						CameraViewChanged = false;
						cameraCurrentView = eCameraAngles.Normal;
					}
				}
			}
		}
	}

	/// <summary>
	/// Both checks can run in the same call. Upshift scans from index 0 for the first ratio that
	/// keeps left-wheel rpm times ratio below MaxEngineRPM; with ratios 4, 3, 2, 1, a maximum of
	/// 300 and rpm 100, index 2 is chosen. Downshift scans from Length-2 down to 1; with rpm 40 and
	/// a minimum of 100, index 1 gives 120 and is chosen. If nothing qualifies, the gear stays.
	/// </summary>
	public virtual void ShiftGears()
	{
		int currentGear;
		if (EngineRPM >= MaxEngineRPM)
		{
			currentGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++)
			{
				// Shifting uses only the left wheel's rpm, while EngineRPM averages both wheels.
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					currentGear = i;
					break;
				}
			}
			CurrentGear = currentGear;
		}
		if (EngineRPM <= MinEngineRPM)
		{
			currentGear = CurrentGear;
			for (int i = GearRatio.Length - 2; i >= 1; i--)
			{
				if (FrontLeftWheel.rpm * GearRatio[i] > MinEngineRPM)
				{
					currentGear = i;
					break;
				}
			}
			CurrentGear = currentGear;
		}
	}
}
