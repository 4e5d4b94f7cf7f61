using UnityEngine;

/// <summary>
/// Follows one finger from its first touch to its end. The truck scripts mark every tracker clean each
/// frame, update the ones whose finger still touches, and end the ones left clean.
/// </summary>
public class TouchTracker
{
	public int fingerId;

	public Touch touch;

	public bool isDirty;

	public bool isEnded;

	public TouchTracker(Touch touch)
	{
		fingerId = touch.fingerId;
		Update(touch);
	}

	public virtual void Update(Touch touch)
	{
		this.touch = touch;
		isDirty = true;
	}

	public virtual void Clean()
	{
		isDirty = false;
	}

	public virtual void End()
	{
		isEnded = true;
	}
}
