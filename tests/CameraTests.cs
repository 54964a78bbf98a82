/*
 * Runs the camera scripts through the stub host. The constructor sets up three camera components
 * on one object: a manager, an arc-ball camera aimed at a target at (1, 2, 3), and a
 * spline-dragging camera. Each test adds the GUI or controller script it checks, steps frames with
 * chosen input, and asserts positions, limits and which components are enabled. Positions and
 * directions go through Near, and Press, Hold and Release act on objects or screen points. Frame()
 * with no argument advances a quarter second, as the countdown test's drop from 60 to 59.75 shows.
 */
using System;
using UnityEngine;
using Xunit;

public class CameraTests : Scene {

	GameObject target, cam;
	CameraManager manager;
	ArcBallCamera arc;
	CameraDrag drag;

	// The level's camera: the manager, the arc-ball camera on a target and the spline camera.
	public CameraTests() {
		target = Obj("target");
		cam = Obj("camera");
		target.transform.position = new Vector3(1, 2, 3);
		// useArchBallCamera is already set here, yet the first test expects the spline camera
		// after one frame and has to set the flag again before the manager switches.
		manager = Add<CameraManager>(cam, m => m.useArchBallCamera = true);
		arc = Add<ArcBallCamera>(cam, a => { a.target = target.transform; a.distance = 2; a.zoomConstraint = new Vector2(1, 2.05f); });
		drag = Add<CameraDrag>(cam);
	}

	guiInspect Inspect() {
		return Add<guiInspect>(set: g => { g.theCamera = cam; g.cameraTarget = target.transform; g.zoomConstraint = new Vector2(1, 5); g.cameraMin = new Vector2(-30, 10); g.cameraMax = new Vector2(30, 60); });
	}

	[Fact]
	public void ManagerStartsInSplineModeAndSwitchesToArcBall() {
		Frame();
		Assert.True(drag.enabled);
		Assert.False(arc.enabled);
		Near(new Vector3(0, 0, -1), Forward(cam.transform));
		manager.useArchBallCamera = true;
		Frame();
		Assert.True(arc.enabled);
		Assert.False(drag.enabled);
	}

	[Fact]
	public void ArcBallOrbitsWithinItsLimitsLookingAtTheTargetAndZoomsOut() {
		Frame();
		manager.useArchBallCamera = true;
		Host.mouseHeld[1] = true;
		Host.axes["Mouse X"] = 50;
		Host.axes["Mouse Y"] = 50;
		Frame();
		Frame();
		// Yaw clamps at 1 radian and pitch at -0.9.
		Vector3 offset = new Vector3((float)(2 * Math.Cos(0.9) * Math.Sin(1)), (float)(2 * Math.Sin(0.9)), (float)(2 * Math.Cos(0.9) * Math.Cos(1)));
		// With distance 2, pitch 0.9 and yaw 1, the offset is about (1.046, 1.567, 0.672). Its
		// length equals the distance, so half its negative is the unit direction back to the
		// target, which is what the camera must face.
		Near(target.transform.position + offset, cam.transform.position);
		Near(offset * -0.5f, Forward(cam.transform));
		Host.axes["Mouse ScrollWheel"] = -1;
		Frame();
		Frame();
		Assert.Equal(2.1f, arc.distance, 4);
		Host.axes["Mouse ScrollWheel"] = 1;
		Frame();
		Assert.Equal(2, arc.distance, 4);
	}

	[Fact]
	public void SplineCameraMovesBetweenTheFirstTwoPointsByAxisAndArrowButtons() {
		GameObject a = Obj("a"), b = Obj("b");
		b.transform.position = new Vector3(4, 0, 0);
		Spline spline = Add<Spline>(set: s => s.points.AddRange(new[] { a, b }));
		Frame();
		drag.currentSpline = spline;
		Host.axes["Horizontal"] = 1;
		Frame();
		// One frame of Horizontal at 1 puts the camera a quarter of the way from a at the origin
		// to b at (4, 0, 0).
		Near(new Vector3(1, 0, 0), cam.transform.position);
		Host.axes.Clear();
		for (int i = 0; i != 4; i++) {
			// On the stub's 1024 by 768 screen this point is (964, 708), near the bottom right in
			// GUI coordinates where y grows downward. The later (60, 708) is the matching
			// bottom-left spot.
			Hold(Screen.width - 60, Screen.height - 60);
		}
		Assert.Equal(1, drag.lerp);
		Hold(60, Screen.height - 60);
		// One left hold takes lerp from 1 to 0.75, a quarter per hold. Four right holds from 0.25
		// would pass the end, so the expected 1 means lerp stops there.
		Assert.Equal(0.75f, drag.lerp);
		Assert.Equal(2, spline.vectorPoints.Count);
	}

	[Fact]
	public void InspectClickHandsItsLimitsToTheArcBallAndHidesWhileOutOfSplineMode() {
		guiInspect inspect = Inspect();
		Frame();
		Assert.False(inspect.success);
		Press(inspect.gameObject);
		Assert.Equal(new Vector2(1, 5), arc.zoomConstraint);
		// The limit pairs are rebuilt from the inspect's corners: x from cameraMin.x and
		// cameraMax.x gives (-30, 30), and y from cameraMin.y and cameraMax.y gives (10, 60).
		Assert.Equal(new Vector2(-30, 30), arc._xMinMax);
		Assert.Equal(new Vector2(10, 60), arc._yMinMax);
		Assert.True(arc.enabled);
		Assert.False(gamestate.Instance.useSplineCamera);
		Assert.False(inspect.GetComponent<SpriteRenderer>().enabled);
		Assert.False(inspect.collider.enabled);
		Assert.True(inspect.success);
		// While the arc-ball stays on, the inspect counts once towards a trigger.
		newguiClick click = Add<newguiClick>(set: c => c.Visible = true);
		guiTrigger trigger = Add<guiTrigger>(set: t => { t.cameraTriggers = new[] { inspect }; t.clickTriggers = new[] { click }; });
		Release();
		Frame();
		Assert.True(trigger.gameObject.activeSelf);
		Press(click.gameObject);
		Assert.False(trigger.gameObject.activeSelf);
	}

	[Fact]
	public void CloserClickReaimsTheArcBallAndReleaseHidesItAndShowsItsPeers() {
		GameObject other = Obj("other");
		inspectCloserGUI peer = Add<inspectCloserGUI>(set: c => { c.theCamera = cam; c.active = true; });
		inspectCloserGUI closer = Add<inspectCloserGUI>(set: c => { c.theCamera = cam; c.inspectCloserGUIs = new[] { peer }; c.cameraTarget = other.transform; c.cameraMin = new Vector2(-1, -2); c.cameraMax = new Vector2(1, 2); });
		Frame();
		Assert.False(peer.collider.enabled);
		Press(closer.gameObject);
		Assert.Equal(other.transform, arc.target);
		// The closer's corners (-1, -2) and (1, 2) give the y pair (-2, 2) in the same way.
		Assert.Equal(new Vector2(-2, 2), arc._yMinMax);
		Assert.True(closer.success);
		Release();
		Assert.False(closer.GetComponent<SpriteRenderer>().enabled);
		Assert.False(closer.collider.enabled);
		Assert.True(peer.GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void TurnOffGUIShowsItsObjectsWhileTheInspectSucceeds() {
		guiInspect inspect = Inspect();
		GameObject tools = Obj("tools");
		Add<inspectTurnOffGUI>(set: t => { t.objectsToggle = new[] { tools }; t.theInspectGUI = inspect; });
		Frame();
		Assert.False(tools.activeSelf);
		Press(inspect.gameObject);
		Assert.True(tools.activeSelf);
	}

	[Fact]
	public void ActivateBombInteractionsLogsWhetherItsInspectIsActive() {
		guiInspect inspect = Inspect();
		Add<activateBombInteractions>(set: a => a.inspectGUI = inspect);
		var log = Log();
		Frame();
		Assert.Equal("ITS TRUE", log.ToString().Trim());
		Press(inspect.gameObject);
		Assert.EndsWith("ITS FALSE", log.ToString().Trim());
	}

	[Fact]
	public void BackToSplineZoomsTheArcBallAndCancelsOnlyOutOfSplineMode() {
		Add<backToSpline>(set: b => b.theCamera = cam);
		// In spline mode this hold must leave the distance at 2. Out of it, each right hold adds
		// 0.01 and each left hold takes 0.01 away: 2 to 2.01, then down twice to 1.99.
		Hold(Screen.width - 60, Screen.height - 60);
		Assert.Equal(2, arc.distance);
		gamestate.Instance.useSplineCamera = false;
		manager.useArchBallCamera = true;
		Hold(Screen.width - 60, Screen.height - 60);
		Assert.Equal(2.01f, arc.distance, 4);
		Hold(60, Screen.height - 60);
		Hold(60, Screen.height - 60);
		Assert.Equal(1.99f, arc.distance, 4);
		Release();
		// (60, 608) lies a hundred pixels above the bottom-left spot, and holding it is expected
		// to hand control back to the spline camera.
		Hold(60, Screen.height - 160);
		Assert.True(gamestate.Instance.useSplineCamera);
		Assert.False(manager.useArchBallCamera);
	}

	[Fact]
	public void NextSplineClickReturnsToSplineModeOnTheNextSpline() {
		GameObject b = Obj("b");
		b.transform.position = new Vector3(4, 0, 0);
		Spline spline = Add<Spline>(set: s => s.points.AddRange(new[] { Obj("a"), b }));
		nextSpline next = Add<nextSpline>(set: n => { n.Visible = true; n.cameraScript = drag; n.cameraManager = manager; n.theNextSpline = spline; n.positionInLerp = 0.5f; });
		Frame();
		manager.useArchBallCamera = true;
		gamestate.Instance.useSplineCamera = false;
		Press(next.gameObject);
		Assert.True(drag.enabled);
		Assert.True(gamestate.Instance.useSplineCamera);
		// positionInLerp 0.5 on a spline from the origin to (4, 0, 0) puts the camera at the
		// midpoint (2, 0, 0).
		Near(new Vector3(2, 0, 0), cam.transform.position);
	}

	[Fact]
	public void RotateCameraOrbitsTheTargetFromWhereTheRightButtonWentDown() {
		GameObject eye = Obj("eye");
		eye.transform.position = new Vector3(1, 2, -7);
		Add<RotateCamera>(eye, r => r.target = target.transform);
		Host.mouseHeld[1] = true;
		Host.axes["Mouse X"] = 36;
		Frame();
		// The eye starts 10 units behind the target at (1, 2, -7). Thirty-six units of Mouse X in
		// one quarter-second frame swing it a quarter turn to (-9, 2, 3), facing +x towards the
		// target.
		Near(new Vector3(-9, 2, 3), eye.transform.position);
		Near(new Vector3(1, 0, 0), Forward(eye.transform));
		Host.axes["Mouse X"] = 0;
		Host.axes["Mouse Y"] = -90;
		Frame();
		// Mouse Y at -90 then lifts it from the side to straight above the target, 10 units up at
		// (1, 12, 3).
		Near(new Vector3(1, 12, 3), eye.transform.position);
		// Letting go eases the camera back over a second to where the button went down.
		Host.mouseHeld[1] = false;
		for (int i = 0; i != 4; i++) {
			Frame();
		}
		// Four quarter-second frames make up the second the return takes.
		Near(new Vector3(1, 2, -7), eye.transform.position);
	}

	[Fact]
	public void BombViewButtonsSwitchBetweenTheSplineAndTheOrbitCamera() {
		GameObject eye = Obj("eye");
		CameraDrag walk = Add<CameraDrag>(eye);
		RotateCamera rotate = Add<RotateCamera>(eye, r => r.enabled = false);
		GameObject spot = Obj("spot"), bomb = Obj("bomb"), bombGUI = Obj("bombGUI");
		spot.transform.position = new Vector3(0, 1, -5);
		// A 90 degree yaw faces +x, so the +z facing checked after the cancel press comes from the
		// buttons, not from this start.
		eye.transform.rotation = Quaternion.Euler(0, 90, 0);
		backToSplineCamera cancel = Add<backToSplineCamera>(set: c => { c.camera = eye; c.cameraDragScript = walk; c.cameraRotateScript = rotate; });
		cameraChangeGUI change = Add<cameraChangeGUI>(set: c => { c.Visible = true; c.cameraDefaultPosition = spot; c.objectToTarget = bomb; c.camera = eye; c.cameraDragScript = walk; c.cameraRotateScript = rotate; c.cancelButton = cancel; c.bombGUI = bombGUI; });
		// Left with Visible unset, this second change button is expected to hide itself on the
		// first frame.
		cameraChangeGUI hidden = Add<cameraChangeGUI>();
		cancel.objectsToActivate = new[] { change.gameObject };
		Frame();
		Assert.False(cancel.gameObject.activeSelf);
		Assert.False(hidden.gameObject.activeSelf);
		Press(change.gameObject);
		Assert.Equal(Color.cyan, change.renderer.material.color);
		Assert.False(walk.enabled);
		Assert.Equal(bomb.transform, rotate.target);
		Near(spot.transform.position, eye.transform.position);
		Assert.False(change.gameObject.activeSelf);
		Assert.True(cancel.gameObject.activeSelf);
		Assert.True(bombGUI.activeSelf);

		Release();
		// The stub host sends OnMouseEnter and OnMouseExit from Host.underPointer alone, so
		// hovering needs no mouse button.
		Host.underPointer = cancel.gameObject;
		Frame();
		Assert.Equal(Color.cyan, cancel.renderer.material.color);
		Host.underPointer = null;
		Frame();
		Assert.Equal(Color.white, cancel.renderer.material.color);
		Press(cancel.gameObject);
		Near(new Vector3(0, 0, 1), Forward(eye.transform));
		Assert.True(walk.enabled);
		Assert.False(rotate.enabled);
		Assert.False(cancel.gameObject.activeSelf);
		Assert.True(change.gameObject.activeSelf);
		Assert.False(bombGUI.activeSelf);

		change.isDisarmed = true;
		Frame();
		// These comparisons use UnityEngine.Object's ==, which is true for a destroyed object, so
		// disarming must destroy both the button and the bomb GUI.
		Assert.True(change == null);
		Assert.True(bombGUI == null);
	}

	[Fact]
	public void ObjectSlerpMovesPartWayOnEachPressOfEAndTurnsToItsLookTarget() {
		GameObject to = Obj("to"), look = Obj("look");
		to.transform.position = new Vector3(0, 0, 10);
		look.transform.position = new Vector3(10, 0, 10);
		ObjectSlerpScript mover = Add<ObjectSlerpScript>(set: s => s.moveToTarget = to.transform);
		mover.transform.position = new Vector3(10, 0, 0);
		Host.keysPressed.Add(KeyCode.E);
		// The host clears pressed keys after each step, so E counts only in this frame. Both
		// points are 10 from the origin and a right angle apart, so the stub's Vector3.Slerp at t
		// 0.5 gives length 10 at 45 degrees: (7.0711, 0, 7.0711).
		Frame(0.5f);
		Near(new Vector3(7.0711f, 0, 7.0711f), mover.transform.position);
		mover.lookAtTarget = look.transform;
		// With no E in this frame, the position must not move.
		Frame(1);
		Near(new Vector3(7.0711f, 0, 7.0711f), mover.transform.position);
		Near(new Vector3(1, 0, 0), Forward(mover.transform));
	}
}
