/*
 * Checks the camera's start pose, its drag orbit and angle clamping, and the park area's flipbook,
 * each on a freshly loaded level1 through GameTest's Load, Run and Get helpers. Flipbook samples
 * the park area's material once per frame and keeps only changes of texture name. The assertions
 * therefore compare the order of distinct textures, not how long each one stayed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
	[Fact]
	public void TheCameraStartsBehindTheTruckAndOrbitsOnADragInTheMiddleStrip()
	{
		Load("level1");
		Transform camera = Get<Transform>("Main Camera");
		Assert.Equal("(0, 15, -17)", camera.position.ToString());
		Assert.Equal("(41.42, 0, 0)", camera.rotation.eulerAngles.ToString());
		// A first drag of only 10 pixels, with a mouse delta of (1, -1), is expected to leave the
		// camera where it started.
		Run("touch 0 began 100 240", "frames 1", "touch 0 moved 110 240", "mouse 1 -1", "frames 1");
		Assert.Equal("(0, 15, -17)", camera.position.ToString());
		Run("touch 0 moved 400 240", "mouse 1 -1", "frames 1");
		Assert.Equal("(10, 3, 0)", camera.rotation.eulerAngles.ToString());
		// The expected position is the (0, 9, -20) offset turned by the new rotation, so the orbit
		// keeps a radius of about 21.93 (the square root of 81 + 400).
		Assert.Equal((Quaternion.Euler(10f, 3f, 0f) * new Vector3(0f, 9f, -20f)).ToString(), camera.position.ToString());
		Run("touch 0 moved 410 240", "mouse 0 -100", "frames 1");
		// A mouse y of -100 pushes the pitch far upward, and the expected 80 shows it stopping at
		// the same top that ClampAngle is given below.
		Assert.Equal("(80, 3, 0)", camera.rotation.eulerAngles.ToString());
	}

	[Fact]
	public void ClampAngleWrapsPastAFullTurnThenClamps()
	{
		// 370 is brought back by 360 to 10, which lies inside 0..360, and -370 likewise becomes
		// -10. 100 needs no wrap and is clamped down to the top of 80.
		Assert.Equal(10f, CameraControl.ClampAngle(370f, 0f, 360f));
		Assert.Equal(-10f, CameraControl.ClampAngle(-370f, -360f, 0f));
		Assert.Equal(80f, CameraControl.ClampAngle(100f, 10f, 80f));
	}

	// The textures that the park area's flipbook showed, in order, over two seconds.
	static List<string> Flipbook(bool loop)
	{
		Load("level1");
		Get<LevelAnimation>("parkarea").Loop = loop;
		Material material = Get<Renderer>("parkarea").material;
		List<string> shown = new List<string>();
		for (int frame = 0; frame < 60; frame++)
		{
			Host.Frames(1);
			// A frame without a texture is skipped rather than recorded as null.
			string name = material.mainTexture == null ? null : material.mainTexture.name;
			// Repeats of the last name are dropped, so a texture held for many frames is counted
			// once.
			if (name != null && (shown.Count == 0 || shown[shown.Count - 1] != name))
			{
				shown.Add(name);
			}
		}
		return shown;
	}

	[Fact]
	public void TheFlipbookLoopsOrStopsAtItsLastFrame()
	{
		// Only the first five names are compared. How many further cycles fit in 60 frames would
		// depend on the flipbook's timing.
		Assert.Equal(new[] { "on-stars", "off-stars", "parking", "on-stars", "off-stars" }, Flipbook(true).GetRange(0, 5));
		// Without looping, the whole list is exactly three names, so the flipbook is expected to
		// stay on its last texture.
		Assert.Equal(new[] { "on-stars", "off-stars", "parking" }, Flipbook(false));
	}
}
