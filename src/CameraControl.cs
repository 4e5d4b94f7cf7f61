/*
 * Orbits a camera around a target while a finger drags through the middle strip of the screen.
 * Update scans touches each frame and sets a flag that LateUpdate reads. When touch control is
 * enabled on PlayerCar_Script, LateUpdate turns axis input into yaw and clamped pitch and places
 * the camera at a rotated offset from the target. Start places the camera once behind and above
 * the target.
 */
using UnityEngine; using System; using System.Collections; [System.Serializable]
public class CameraControl : MonoBehaviour {
  public Transform target;
  public float distance;
  public float height;
  public Transform myTransform;
  public float xSpeed;
  public float ySpeed;
  private int yMinLimit;
  private int yMaxLimit;
  private float x;
  private float y;
  private bool CamButtonDown;
  public Quaternion rotation;
  public Vector3 position;
  public int currentRotationAngle;
  public int currentHeight;
  public Quaternion currentRotation;
  public int wantedHeight;
  public int wantedRotationAngle;
  public float heightDamping;
  public float rotationDamping;
  public bool steering;
  public PlayerCar_Script player;
  public CameraControl() {
    xSpeed = 150.0f;
    ySpeed = 120.0f;
    yMinLimit = 10;
    yMaxLimit = 80;
    heightDamping = 2.0f;
    rotationDamping = 3.0f;
  }
  public virtual void Awake() {
    myTransform = transform;
  }
  public virtual void Start() {
    CamButtonDown = false;
    steering = false;
    if (target == null) {
      return;
    }
    CameraSetup ();
    player = gameObject.GetComponent<PlayerCar_Script>();
  }
  public virtual void Update() {
    int index = 0;
    Touch[] touches = Input.touches;
    int touchCount = touches.Length;
    while (index < touchCount) {
      if (touches[index].phase == UnityEngine.TouchPhase.Moved) {
        // The strip spans 35% to 65% of screen width at full height, so on a 1000-pixel-wide
        // screen a drag counts only for x from 350 to 650.
        Rect touchArea = new Rect(Screen.width * 0.35f, 0, Screen.width * 0.3f, Screen.height);
        Vector2 touchPoint = new Vector2(touches[index].position.x, Screen.height - touches[index].position.y);
        if (touchArea.Contains(touchPoint)) {
          CamButtonDown = true;
        }
        else {
          CamButtonDown = false;
        }
      }
      // Lifting any finger clears the flag, even one that was outside the strip.
      if (touches[index].phase == UnityEngine.TouchPhase.Ended) {
        CamButtonDown = false;
      }
      index++;
    }
  }
  public virtual void LateUpdate() {
    if (target != null && CamButtonDown) {
      if (PlayerCar_Script.cameraTouchEnabled) {
        x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
        y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
        // Pitch stays between 10 and 80 degrees.
        y = ClampAngle(y, yMinLimit, yMaxLimit);
        rotation = Quaternion.Euler(y, x, 0);
        // The offset (0, 9, -20) keeps the camera 20 units back and 9 units up in the rotated
        // frame.
        position = rotation * new Vector3(0, 9, -20) + target.position;
        myTransform.rotation = rotation;
        myTransform.position = position;
      }
    }
  }
  public virtual void CameraSetup() {
    // This uses the camera's own forward and up vectors, so where the camera lands depends on how
    // it is facing at start.
    myTransform.position = target.position + transform.forward * -17 + transform.up * 15;
    myTransform.LookAt(target);
  }
  public static float ClampAngle(float angle, float min, float max) {
    // Only one 360-degree wrap is applied before clamping.
    if (angle < -360) {
      angle += 360;
    }
    if (angle > 360) {
      angle -= 360;
    }
    return Mathf.Clamp(angle, min, max);
  }
  public virtual void Main() {
  }
}
