/*
 * Plays frames on a squash script and a wobble script and checks the range and shape of their
 * motion. Both read only the transform each frame, so the tests sample it between frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SniffTests {
	[Fact]
	public void SquashWidensAndNarrowsByUpToScaleMaxThenReturnsToTheOriginalScale() {
		GameObject obj = new GameObject();
		obj.transform.localScale = new Vector3(2f, 4f, 1f);
		obj.AddComponent<ObjectScaleSniffScript>().ratio = 3;

		// Waits for the squash to begin, then follows it until the width is back at 2.
		for (int frame = 0; frame < 200 && obj.transform.localScale.x == 2f; frame++) {
			Engine.PlayFrame();
		}
		float widest = 2f;
		for (int frame = 0; frame < 200 && obj.transform.localScale.x != 2f; frame++) {
			Vector3 scale = obj.transform.localScale;
			// Width and height change by equal fractions in opposite ways: x up 10% means y down
			// 10%.
			Assert.Equal(scale.x / 2f - 1f, 1f - scale.y / 4f, 4);
			widest = Math.Max(widest, scale.x);
			Engine.PlayFrame();
		}
		// The peak width is expected 10% above the original.
		Assert.Equal(2f * 1.1f, widest, 4);
		Assert.Equal(new Vector3(2f, 4f, 1f), obj.transform.localScale);
	}

	[Fact]
	public void WobbleTurnsAboutZWithinHalfOfRotateMaxEachWayAgainAndAgain() {
		GameObject obj = new GameObject();
		obj.AddComponent<UISprite>();
		obj.AddComponent<SpriteRotateSniffScript>().rotateMax = 40f;

		List<double> angles = new List<double>();
		for (int frame = 0; frame < 130; frame++) {
			Engine.PlayFrame();
			Quaternion rotation = obj.transform.localRotation;
			Assert.Equal(0f, rotation.x);
			Assert.Equal(0f, rotation.y);
			// The angle about z is 2 · atan2(z, w) in degrees, valid because x and y stay zero.
			angles.Add(2 * Math.Atan2(rotation.z, rotation.w) * 180 / Math.PI);
		}
		Assert.All(angles, angle => Assert.InRange(angle, -20.001, 20.001));
		// Over 130 frames exactly two samples are expected near −20 and at least two near +20, so
		// the swing reverses more than once.
		Assert.Equal(2, angles.Count(angle => angle < -19.999));
		Assert.True(angles.Count(angle => angle > 19.999) >= 2);
	}
}
