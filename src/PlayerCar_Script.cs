/*
 * Drives a wheeled vehicle from shared static inputs, tracks touches, runs a countdown timer and
 * shows the end-of-level screens. Each frame, Update applies throttle, brake and steering to the
 * two front WheelColliders, picks a gear from wheel rpm and checks whether the truck sits on the
 * park area. OnGUI then calls showgui, which reads the completed, crashed, paused and time-over
 * flags to freeze the bodies, store scores in PlayerPrefs and draw one dialog. Statics such as
 * throttle, xAxis, brakeTorque and isParkingGear are public, so other components can write them
 * and read the button rectangles.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	[NonSerialized]
	private static int iTime;

	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public Texture Starttexture;

	public Texture buttontexture;

	public GUIStyle labels;

	public Texture ForwardButtonNormalText;

	public Texture ForwardButtonActiveText;

	public Texture2D TitleTexture;

	public Texture2D warningtexture;

	public Texture2D levelfailedtxture;

	public Texture2D LevelPausedTexture;

	public Texture ParkingToggleBtn;

	public Texture ReverseToggleBtn;

	public GUIStyle CameraButtonStyle;

	public GUIStyle RestartButtonStyle;

	public GUIStyle LevelsButtonStyle;

	public GUIStyle NextButtonStyle;

	public GUIStyle PausedButtonStyle;

	public GUIStyle ResumeButtonStyle;

	public Texture BrakeButtonNormalText;

	public Texture BrakeButtonActiveText;

	[NonSerialized]
	public static bool ForwardButtonPressed = false;

	[NonSerialized]
	public static bool BackwardButtonPressed = false;

	[NonSerialized]
	public static bool isParkingGear = true;

	[NonSerialized]
	public static bool CameraViewChanged = false;

	[NonSerialized]
	public static bool BrakeButtonPressed;

	public bool levelCompleted;

	[NonSerialized]
	public static bool isCrashed = false;

	public bool timeOver;

	[NonSerialized]
	public static bool crashed = true;

	[NonSerialized]
	public static bool cameraTouchEnabled = true;

	[NonSerialized]
	public static Rect btnForwardRect;

	[NonSerialized]
	public static Rect btnForwardRect1;

	[NonSerialized]
	public static Rect btnBackwardRect;

	[NonSerialized]
	public static Rect tglbtnParkingRect;

	[NonSerialized]
	public static Rect btnBrakeRect;

	[NonSerialized]
	public static Rect btnBrakeRect1;

	private Rect GroupRect;

	private Rect CameraRect;

	private Rect pauseRect;

	private Rect DialogBoxRect;

	/// <summary>
	/// Indexed by CurrentGear in Update and ShiftGears, so it needs at least one entry and
	/// CurrentGear must stay a valid index.
	/// </summary>
	public float[] GearRatio;

	public int CurrentGear;

	public int score;

	[NonSerialized]
	public static bool TrailerParked;

	/// <summary>
	/// Open touch trackers in creation order; trackerLookup maps a fingerId to the same tracker
	/// object.
	/// </summary>
	public ArrayList trackers = new ArrayList();

	public Hashtable trackerLookup = new Hashtable();

	public float EngineTorque = 50f;

	public float MaxEngineRPM = 300f;

	public float MinEngineRPM = 100f;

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

	public bool isPaused;

	public bool isAdCalled = false;

	public bool issleepede = false;

	public int w;

	public int h;

	public int startTime;

	public int Etimer;

	public int timer;

	/// <summary>
	/// Level time limit in seconds; resuming from pause raises it by the paused span.
	/// </summary>
	public double timeDuration = 160;

	public ConfigurableJoint myJoint;

	public bool pauseAd;

	public virtual void Awake()
	{
		// Replaced by showgui on each OnGUI call while play is running, so this only matters
		// before the first GUI pass.
		startTime = (int)Time.time;
	}

	public virtual void Start()
	{
		// Static fields and Time.timeScale carry over when a scene reloads, so the success freeze
		// (timeScale 0) and the crash and parked flags are reset here.
		pauseAd = true;
		Time.timeScale = 1f;
		w = Screen.width;
		h = Screen.height;
		TrailerParked = false;
		isCrashed = false;
		// Only these two levels start with TrailerParked true; nothing else in this class sets it
		// true. With a trailer present, success needs it true, or else the warning dialog shows.
		if (Application.loadedLevelName == "level5" || Application.loadedLevelName == "level6")
		{
			TrailerParked = true;
			print("success");
		}
		print("level name:" + Application.loadedLevelName);
		// Keeps the rigidbody's x and z center of mass and sets its local y to 0.
		Vector3 centerOfMass = GetComponent<Rigidbody>().centerOfMass;
		centerOfMass.y = 0f;
		GetComponent<Rigidbody>().centerOfMass = centerOfMass;
		ForwardButtonNormalText = (Texture)Resources.Load("accelerator");
		ForwardButtonActiveText = (Texture)Resources.Load("accelerator");
		ParkingToggleBtn = (Texture)Resources.Load("parking");
		ReverseToggleBtn = (Texture)Resources.Load("reverse");
		BrakeButtonNormalText = (Texture)Resources.Load("brake");
		BrakeButtonActiveText = (Texture)Resources.Load("brake");
		TitleTexture = (Texture2D)Resources.Load("level-cmplted-frame");
		warningtexture = (Texture2D)Resources.Load("warning");
		levelfailedtxture = (Texture2D)Resources.Load("failed-frame");
		buttontexture = (Texture)Resources.Load("button");
		CameraButtonStyle.normal.background = (Texture2D)Resources.Load("camera");
		CameraButtonStyle.hover.background = (Texture2D)Resources.Load("camera");
		CameraButtonStyle.active.background = (Texture2D)Resources.Load("camera");
		diconnectbodysounds = (AudioClip)Resources.Load("Glass_Break-sound_author-000000000");
		enginstartsound = (AudioClip)Resources.Load("startsound");
		Idlesound = (AudioClip)Resources.Load("EngineIdle");
		LevelPausedTexture = (Texture2D)Resources.Load("pause-menu-frame");
		RestartButtonStyle.normal.background = (Texture2D)Resources.Load("restart-off");
		RestartButtonStyle.hover.background = (Texture2D)Resources.Load("restart-on");
		RestartButtonStyle.active.background = (Texture2D)Resources.Load("restart-on");
		LevelsButtonStyle.normal.background = (Texture2D)Resources.Load("main-menu-off");
		LevelsButtonStyle.hover.background = (Texture2D)Resources.Load("main-menu-on");
		LevelsButtonStyle.active.background = (Texture2D)Resources.Load("main-menu-on");
		NextButtonStyle.normal.background = (Texture2D)Resources.Load("next-btn-off");
		NextButtonStyle.hover.background = (Texture2D)Resources.Load("next-btn-on");
		NextButtonStyle.active.background = (Texture2D)Resources.Load("next-btn-on");
		PausedButtonStyle.normal.background = (Texture2D)Resources.Load("pause");
		PausedButtonStyle.hover.background = (Texture2D)Resources.Load("pause");
		PausedButtonStyle.active.background = (Texture2D)Resources.Load("pause");
		ResumeButtonStyle.normal.background = (Texture2D)Resources.Load("resume-btn-off");
		ResumeButtonStyle.hover.background = (Texture2D)Resources.Load("resume-btn-on");
		ResumeButtonStyle.active.background = (Texture2D)Resources.Load("resume-btn-on");
		// All HUD rectangles are given in an 800×480 layout and scaled to the real screen by
		// GetWidth and GetHeight. For example, on a 1600-wide screen x 720 becomes 1440. The "1"
		// rectangles are the pressed variants drawn a little lower.
		btnForwardRect = new Rect(GetWidth(720f), GetHeight(280f), GetWidth(60f), GetHeight(139f));
		btnForwardRect1 = new Rect(GetWidth(720f), GetHeight(295f), GetWidth(60f), GetHeight(125f));
		btnBackwardRect = new Rect(GetWidth(180f), GetHeight(40f), GetWidth(150f), GetHeight(69f));
		tglbtnParkingRect = new Rect(GetWidth(660f), GetHeight(120f), GetWidth(130f), GetHeight(130f));
		btnBrakeRect = new Rect(GetWidth(550f), GetHeight(350f), GetWidth(100f), GetHeight(69f));
		btnBrakeRect1 = new Rect(GetWidth(550f), GetHeight(365f), GetWidth(100f), GetHeight(59f));
		GroupRect = new Rect(0f, 0f, GetWidth(800f), GetHeight(480f));
		DialogBoxRect = new Rect(Screen.width / 2 - 380, Screen.height / 2 - 250, 300f, 300f);
		CameraRect = new Rect(GetWidth(730f), GetHeight(10f), GetWidth(60f), GetHeight(59f));
		pauseRect = new Rect(GetWidth(10f), GetHeight(10f), GetWidth(60f), GetHeight(59f));
		CameraViewChanged = false;
		cameraCurrentView = eCameraAngles.Normal;
		labels.normal.textColor = Color.yellow;
		// Scales the font like a width: 36 stays 36 on an 800-wide screen and becomes 72 on a
		// 1600-wide one.
		labels.fontSize = GetWidth(36f);
		labels.font = (Font)Resources.Load("28 Days Later_0");
		myJoint = (ConfigurableJoint)GetComponent("ConfigurableJoint");
		// The start clip plays once. The idle clip becomes the source clip and starts after a 2
		// second delay, so the two overlap only if the start clip is longer than that.
		GetComponent<AudioSource>().PlayOneShot(enginstartsound);
		GetComponent<AudioSource>().clip = Idlesound;
		GetComponent<AudioSource>().PlayDelayed(2f);
	}

	public virtual void Update()
	{
		// Space gives a fixed 1000 brake on both front wheels. Otherwise brake is cleared here,
		// and below the larger of this and the shared brakeTorque is used.
		if (Input.GetKey("space"))
		{
			FrontLeftWheel.brakeTorque = 1000f;
			FrontRightWheel.brakeTorque = 1000f;
		}
		else
		{
			FrontLeftWheel.brakeTorque = 0f;
			FrontRightWheel.brakeTorque = 0f;
		}
		// Escape pauses during play. In any other state, such as when a dialog is showing, it goes
		// to the levels menu. gmstate switches to nonplay on the next showgui pass.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (gmstate == egamestate.play)
			{
				isPaused = true;
				GetComponent<AudioSource>().Pause();
				// timer keeps the elapsed-seconds value at pause time so that Resume can extend
				// timeDuration by the paused span.
				timer = startTime;
				transform.GetComponent<Rigidbody>().Sleep();
			}
			else
			{
				Application.LoadLevel("LevelsMenu");
			}
		}
		// Drag grows with speed: 50 units/s gives drag 0.2.
		GetComponent<Rigidbody>().drag = GetComponent<Rigidbody>().velocity.magnitude / 250f;
		// The average front wheel rpm is scaled by the current gear ratio. For example, rpms 100
		// and 120 with ratio 2 give 220.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2f * GearRatio[CurrentGear];
		ShiftGears();
		// Pitch runs from 1 at zero rpm upward and is capped at 2. An EngineRPM of 220 with
		// MaxEngineRPM 300 gives about 1.73.
		GetComponent<AudioSource>().pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 1f;
		if (GetComponent<AudioSource>().pitch > 2f)
		{
			GetComponent<AudioSource>().pitch = 2f;
		}
		GameObject parkArea = GameObject.Find("parkarea");
		GameObject truck = GameObject.Find("Model_Trucks_Doser");
		// The truck counts as parked when its x and z are within ±0.8 of the park area's. The
		// scene must contain objects named "parkarea" and "Model_Trucks_Doser".
		if (truck.transform.position.x <= parkArea.transform.position.x + 0.8f && truck.transform.position.x >= parkArea.transform.position.x - 0.8f && truck.transform.position.z <= parkArea.transform.position.z + 0.8f && truck.transform.position.z >= parkArea.transform.position.z - 0.8f)
		{
			print("level completed");
			levelCompleted = true;
		}
		// Drive torque falls as the gear ratio rises. throttle scales it and is set outside this
		// class.
		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * throttle;
		FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * throttle;
		// Whichever brake source is larger wins, so the keyboard brake and the shared brakeTorque
		// cannot cancel each other.
		FrontLeftWheel.brakeTorque = Mathf.Max(FrontLeftWheel.brakeTorque, brakeTorque);
		FrontRightWheel.brakeTorque = Mathf.Max(FrontRightWheel.brakeTorque, brakeTorque);
		// xAxis is scaled to degrees, so an input of 1 gives a 10 degree steer angle.
		FrontLeftWheel.steerAngle = 10f * xAxis;
		FrontRightWheel.steerAngle = 10f * xAxis;
		// Each tracker is cleaned, and each current touch either updates the tracker for its
		// fingerId or starts a new one. Trackers whose isDirty is false after this are then ended.
		foreach (TouchTracker tracker in trackers)
		{
			tracker.Clean();
		}
		foreach (Touch touch in Input.touches)
		{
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
		// Ended trackers are gathered first because removing from trackers inside its own foreach
		// would invalidate the enumerator.
		ArrayList endedTrackers = new ArrayList();
		foreach (TouchTracker tracker in trackers)
		{
			if (!tracker.isDirty)
			{
				endedTrackers.Add(tracker);
			}
		}
		foreach (TouchTracker tracker in endedTrackers)
		{
			EndTracking(tracker);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		foreach (ContactPoint contact in collision.contacts)
		{
			// Only a contact with a collider named "RedBlock" counts. The isCrashed guard makes
			// the sound and the call below happen once per crash even with several contact points.
			if (contact.otherCollider.name.Equals("RedBlock") && !isCrashed)
			{
				isCrashed = true;
				GetComponent<AudioSource>().PlayOneShot(diconnectbodysounds);
				HZInterstitialAd.show(string.Empty);
			}
		}
	}

	/// <summary>
	/// The tracker is added to both the list and the fingerId lookup so that later touches with
	/// that id reach it.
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
		// The key is set to null rather than removed. The Hashtable indexer then returns null, so
		// a reused fingerId starts a new tracker.
		trackerLookup[tracker.fingerId] = null;
	}

	public virtual void OnGUI()
	{
		showgui();
		// This runs after showgui, so the "Time" label shows the value from the previous GUI pass.
		// With timeDuration 160 and startTime 11, Etimer is 149.
		Etimer = (int)(timeDuration - startTime);
	}

	/// <summary>
	/// The branches run in order within each OnGUI call, which Unity makes several times per frame.
	/// Any branch that leaves play sets gmstate to nonplay and disables tuchsteering. Its dialog
	/// and PlayerPrefs writes repeat on each call while its flags hold.
	/// </summary>
	public virtual void showgui()
	{
		GameObject trailer = GameObject.Find("trialer");
		if (gmstate == egamestate.play)
		{
			playstate();
			GetComponent<tuchsteering>().enabled = true;
		}
		if (!levelCompleted && !isCrashed && !isPaused)
		{
			// The clock only advances while no end state or pause holds. At 10.4 s since level
			// load, startTime becomes 11.
			startTime = (int)(Time.timeSinceLevelLoad + 1f);
		}
		// The timer is shown while below the limit. Once startTime reaches timeDuration, timeOver
		// latches true and is never cleared in this class.
		if (startTime < timeDuration)
		{
			GUI.Box(new Rect(0.72f * w, 0.02f * h, 200f, 40f), "Time : " + Etimer, labels);
		}
		else
		{
			timeOver = true;
		}
		// With a trailer present, success also needs TrailerParked. It freezes the game through
		// timeScale 0 and unlocks the next level index with that index as the value.
		if (trailer != null && levelCompleted && !isCrashed)
		{
			if (TrailerParked)
			{
				Time.timeScale = 0f;
				transform.GetComponent<Rigidbody>().Sleep();
				// Score is the seconds left: a limit of 160 reached at startTime 40 stores 120
				// under the scene name.
				score = (int)(timeDuration - startTime);
				PlayerPrefs.SetInt(Application.loadedLevelName, score);
				PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), Application.loadedLevel + 1);
				PlayerPrefs.Save();
				GetComponent<tuchsteering>().enabled = false;
				gmstate = egamestate.nonplay;
				ShowDialog(eDialogs.Success);
				GetComponent<AudioSource>().Pause();
			}
			else
			{
				transform.GetComponent<Rigidbody>().Sleep();
				GameObject.Find("trialer").GetComponent<Rigidbody>().Sleep();
				ShowDialog(eDialogs.warning);
			}
		}
		// Without a trailer, levelCompleted alone is enough. The next level's unlock key gets 1
		// and timeScale is left unchanged.
		if (trailer == null && levelCompleted && !isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			score = (int)(timeDuration - startTime);
			PlayerPrefs.SetInt(Application.loadedLevelName, score);
			PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), 1);
			PlayerPrefs.Save();
			GetComponent<tuchsteering>().enabled = false;
			gmstate = egamestate.nonplay;
			ShowDialog(eDialogs.Success);
			GetComponent<AudioSource>().Pause();
		}
		// On a crash with a trailer the game freezes. The trailer is put to sleep only if it is
		// not already counted as parked.
		if (trailer != null && !levelCompleted && isCrashed)
		{
			Time.timeScale = 0f;
			transform.GetComponent<Rigidbody>().Sleep();
			if (!TrailerParked)
			{
				GameObject.Find("trialer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Crashed);
			GetComponent<AudioSource>().Pause();
		}
		if (trailer == null && !levelCompleted && isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			print("crashed");
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Crashed);
			GetComponent<AudioSource>().Pause();
		}
		// Time-over shows only if the level was neither completed nor crashed, so those dialogs
		// take priority.
		if (trailer != null && timeOver && !isCrashed && !levelCompleted)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			if (!TrailerParked)
			{
				GameObject.Find("trialer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.TimeOver);
			GetComponent<AudioSource>().Pause();
		}
		if (trailer == null && timeOver && !isCrashed && !levelCompleted)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			print("time over");
			ShowDialog(eDialogs.TimeOver);
			GetComponent<AudioSource>().Pause();
		}
		// Both paused branches with a trailer can match in the same call. Each draws the same
		// Paused dialog and puts the same bodies to sleep.
		if (trailer != null && isPaused && !timeOver && !levelCompleted && !isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			if (!TrailerParked)
			{
				GameObject.Find("trialer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Paused);
			GetComponent<AudioSource>().Pause();
			GameObject.Find("trialer").GetComponent<Rigidbody>().Sleep();
		}
		if (trailer != null && isPaused && !timeOver && !TrailerParked && !isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			if (!TrailerParked)
			{
				GameObject.Find("trialer").GetComponent<Rigidbody>().Sleep();
			}
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Paused);
			GetComponent<AudioSource>().Pause();
			GameObject.Find("trialer").GetComponent<Rigidbody>().Sleep();
		}
		if (trailer == null && isPaused && !timeOver && !levelCompleted && !isCrashed)
		{
			transform.GetComponent<Rigidbody>().Sleep();
			gmstate = egamestate.nonplay;
			GetComponent<tuchsteering>().enabled = false;
			ShowDialog(eDialogs.Paused);
			GetComponent<AudioSource>().Pause();
		}
		// isAdCalled marks that play has been left. Resume clears it again.
		if (gmstate != egamestate.play && !isAdCalled)
		{
			isAdCalled = true;
		}
	}

	/// <summary>
	/// Draws the HUD only while playing. The pressed flags pick the textures, and the parking flag
	/// chooses between the parking and reverse images in one rectangle.
	/// </summary>
	public virtual void playstate()
	{
		// Restarts the engine audio after a pause or dialog stopped it, once play resumes.
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
		if (ForwardButtonPressed)
		{
			GUI.DrawTexture(btnForwardRect1, ForwardButtonActiveText);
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
			GUI.DrawTexture(btnBrakeRect1, BrakeButtonActiveText);
		}
		else
		{
			GUI.DrawTexture(btnBrakeRect, BrakeButtonNormalText);
		}
		if (GUI.Button(CameraRect, string.Empty, CameraButtonStyle))
		{
			setCameraView();
		}
		// Same pause steps as the Escape key, with timer kept for the resume adjustment.
		if (GUI.Button(pauseRect, string.Empty, PausedButtonStyle))
		{
			isPaused = true;
			GetComponent<AudioSource>().Pause();
			timer = startTime;
			transform.GetComponent<Rigidbody>().Sleep();
			HZInterstitialAd.show(string.Empty);
		}
		// The skin is set at the end, so it affects GUI controls drawn after this call in the same
		// pass, such as the dialogs.
		GUI.skin = mainskin;
	}

	/// <summary>
	/// Each dialog draws inside GroupRect using the same 800×480 scaled layout. Success adds Next,
	/// which loads the next build index. Crashed and TimeOver share the failed frame and their
	/// buttons.
	/// </summary>
	public virtual void ShowDialog(eDialogs dialog)
	{
		if (dialog == eDialogs.Success)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), TitleTexture);
			if (GUI.Button(new Rect(GetWidth(260f), GetHeight(290f), GetWidth(200f), GetHeight(54f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("LevelsMenu");
			}
			if (GUI.Button(new Rect(GetWidth(295f), GetHeight(210f), GetWidth(200f), GetHeight(54f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(330f), GetHeight(135f), GetWidth(200f), GetHeight(54f)), string.Empty, NextButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevel + 1);
			}
			GUI.EndGroup();
		}
		else if (dialog == eDialogs.warning)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), warningtexture);
			if (GUI.Button(new Rect(GetWidth(260f), GetHeight(290f), GetWidth(200f), GetHeight(54f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			GUI.EndGroup();
		}
		else if (dialog == eDialogs.Crashed)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), levelfailedtxture);
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(150f), GetWidth(200f), GetHeight(54f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(250f), GetWidth(200f), GetHeight(54f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("LevelsMenu");
			}
			GUI.EndGroup();
		}
		else if (dialog == eDialogs.TimeOver)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(40f), GetWidth(440f), GetHeight(334f)), levelfailedtxture);
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(150f), GetWidth(200f), GetHeight(54f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(250f), GetWidth(200f), GetHeight(54f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("LevelsMenu");
			}
			GUI.EndGroup();
		}
		else if (dialog == eDialogs.Paused)
		{
			// pauseAd makes the "pause" PlayerPrefs write happen once per pause, even though this
			// runs on every GUI pass. Resume sets it back to true.
			if (pauseAd)
			{
				pauseAd = false;
				PlayerPrefs.SetInt("pause", 1);
			}
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(GetWidth(180f), GetHeight(50f), GetWidth(440f), GetHeight(334f)), LevelPausedTexture);
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(160f), GetWidth(200f), GetHeight(54f)), string.Empty, ResumeButtonStyle))
			{
				isPaused = false;
				pauseAd = true;
				gmstate = egamestate.play;
				isAdCalled = false;
				// This extends the limit by the time spent paused. Paused at timer 50 and resumed
				// at 70.3 s, timeDuration 160 becomes 180.3.
				timeDuration += Time.timeSinceLevelLoad - timer;
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(230f), GetWidth(200f), GetHeight(54f)), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			if (GUI.Button(new Rect(GetWidth(300f), GetHeight(300f), GetWidth(200f), GetHeight(54f)), string.Empty, LevelsButtonStyle))
			{
				Application.LoadLevel("LevelsMenu");
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Draws a completion frame with only a restart button. Its positions come from the screen
	/// center rather than the 800×480 scale.
	/// </summary>
	public virtual void dialog()
	{
		if (levelCompleted)
		{
			GUI.BeginGroup(GroupRect);
			GUI.DrawTexture(new Rect(Screen.width / 2 - 380, Screen.height / 2 - 230, 280f, 300f), TitleTexture);
			if (GUI.Button(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 150, 100f, 30f), string.Empty, RestartButtonStyle))
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Each call moves the child named "Main Camera" to the next view: Normal, BackView, topview,
	/// steeringview, then back to Normal. The last two steps apply relative rotations and
	/// translations to the previous pose, so the cycle order matters. CameraViewChanged stays true
	/// from BackView until the return to Normal.
	/// </summary>
	public virtual void setCameraView()
	{
		if (cameraCurrentView == eCameraAngles.Normal)
		{
			CameraViewChanged = true;
			cameraTouchEnabled = true;
			// The camera is reset to the car's position and rotation so that the view does not
			// depend on where it was. It is then rotated and offset 10 units back and 12 up along
			// the car's axes.
			transform.FindChild("Main Camera").transform.position = transform.position;
			transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
			transform.FindChild("Main Camera").transform.rotation = transform.rotation;
			transform.FindChild("Main Camera").transform.Rotate(new Vector3(26.1409f, 369.7499f, 2.52682f));
			transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + transform.forward * -10f + transform.up * 12f;
			cameraCurrentView = eCameraAngles.BackView;
		}
		else if (cameraCurrentView == eCameraAngles.BackView)
		{
			cameraTouchEnabled = false;
			transform.FindChild("Main Camera").transform.position = transform.position;
			transform.FindChild("Main Camera").transform.rotation = Quaternion.identity;
			transform.FindChild("Main Camera").transform.rotation = transform.rotation;
			transform.FindChild("Main Camera").transform.Rotate(new Vector3(13.1409f, 369.7499f, 1.52682f));
			transform.FindChild("Main Camera").transform.position = transform.FindChild("Main Camera").transform.position + transform.forward * -20f + transform.up * 3f;
			cameraCurrentView = eCameraAngles.topview;
		}
		else if (cameraCurrentView == eCameraAngles.topview)
		{
			cameraTouchEnabled = false;
			transform.FindChild("Main Camera").transform.Rotate(new Vector3(-21.80141f, 0f, 0f));
			transform.FindChild("Main Camera").transform.Translate(new Vector3(0f, 14f, 8f));
			transform.FindChild("Main Camera").transform.Rotate(new Vector3(70f, 0f, 0f));
			cameraCurrentView = eCameraAngles.steeringview;
		}
		else if (cameraCurrentView == eCameraAngles.steeringview)
		{
			cameraTouchEnabled = false;
			transform.FindChild("Main Camera").transform.Translate(new Vector3(-5.8f, 20f, 20.08f));
			transform.FindChild("Main Camera").transform.Rotate(new Vector3(75.7f, 177.5075f, -4.945145E-06f));
			cameraCurrentView = eCameraAngles.Normal;
			CameraViewChanged = false;
			cameraCurrentView = eCameraAngles.Normal;
		}
	}

	public virtual void ShiftGears()
	{
		// Upshift picks the lowest gear index whose ratio keeps the left wheel rpm below the
		// maximum. For example, ratios {4,3,2} with rpm 90 and max 300 give 360 and then 270, so
		// gear 1 is chosen. If none qualifies, the gear stays.
		if (EngineRPM >= MaxEngineRPM)
		{
			int currentGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++)
			{
				if (!(FrontLeftWheel.rpm * GearRatio[i] >= MaxEngineRPM))
				{
					currentGear = i;
					break;
				}
			}
			CurrentGear = currentGear;
		}
		// Downshift scans from the highest index for the first ratio that lifts the left wheel rpm
		// above the minimum. If none does, the current gear stays.
		if (EngineRPM <= MinEngineRPM)
		{
			int currentGear2 = CurrentGear;
			for (int i = GearRatio.Length - 1; i >= 0; i--)
			{
				if (!(FrontLeftWheel.rpm * GearRatio[i] <= MinEngineRPM))
				{
					currentGear2 = i;
					break;
				}
			}
			CurrentGear = currentGear2;
		}
	}

	/// <summary>
	/// Maps a y or height in the 480-high layout to screen pixels. For example, 280 on a 960-high
	/// screen is 58.33 percent, about 560 pixels, converted to int by UnityBuiltins.parseInt.
	/// </summary>
	public virtual int GetHeight(float value)
	{
		float percent = (value * 100f) / 480f;
		return UnityBuiltins.parseInt(Screen.height * percent / 100f);
	}

	/// <summary>
	/// Maps an x or width in the 800-wide layout to screen pixels. For example, 720 on a 1600-wide
	/// screen is 90 percent, which gives 1440.
	/// </summary>
	public virtual int GetWidth(float value)
	{
		float percent = (value * 100f) / 800f;
		return UnityBuiltins.parseInt(Screen.width * percent / 100f);
	}
}
