// Issue 4: eagle viewer, control selection, flight controls and joysticks, flight speed and landing, lock-on and
// chase cameras, map and autopilot, eagle skins.
using UnityEngine;
using Xunit;

public class FlightTests
{
	// The eagle's object as the flight scenes join it: the two joysticks laid out by zajoi and zajoipuc, the chase camera.
	const string Eagle = " --with AudioSource --set oro=+Animation --set oroled=+Animation --object Okret:okret+GUITexture,Joystick,zajoi"
		+ " --object joikoi+GUITexture,Joystick,zajoipuc --object Cam:MainCamera+Camera,SmoothFollow1 --set cam=@Cam";


	[Fact]
	public void J17_ViewerDoubleTapPicksTheEagleDragOrbitsItAndPlayLoads()
	{
		// The camera looks at Orao from z=-10, and the double tap at the screen centre at frame 5
		// picks Orao. Mouse X=1 from frame 6, with Mouse0 held for five frames, orbits the camera.
		Host h = Run.Build("kamerorao --with MouseOrbit1 --object Cam:MainCamera@0,0,-10+Camera --object Orao@0,0,0+SphereCollider"
			+ " --frames 20 --at 5:mouse:640,360 --at 5:touch:640,360:2 --at \"6:axis:Mouse X=1\" --at 6:hold:Mouse0:5 --at 21:click:PLAY");
		h.Run();
		Assert.Equal("Orao", ((kamerorao)h.script).nam);
		Transform cam = h.main.transform;
		Assert.Equal(GameObject.Find("Orao").transform, h.main.GetComponent<MouseOrbit1>().target);
		// Orbiting keeps the distance of 10 to Orao at the origin while the yaw changes to 25.
		Assert.Equal(10f, (cam.position - Vector3.zero).magnitude, 2);
		Assert.Equal(25f, cam.eulerAngles.y, 1);
		// The PLAY click is set for frame 21, one frame past the 20 of the run, so it needs this
		// single step.
		h.Step();
		Assert.True(Run.Logged("LoadLevel planina beskonacna"));
	}

	[Fact]
	public void J18_PlayWithMoneyStartsTiltFlight()
	{
		Run.Start("biranjeokr --with okret1,okrettopa,RotationConstraint --object Camera+hokaj --object Joi:okret --pref novac1=400 --frames 5 --at 3:click:Play");
		// Play is clicked at frame 3 and time runs from frame 4. A biranje of 2, with okret1
		// enabled, is the tilt control.
		Assert.Equal(4, Run.FrameOf("timeScale 1"));
		Assert.True(Run.Logged("SendMessage oko1 to Camera -> hokaj"));
		Assert.Equal(2, PlayerPrefs.GetInt("biranje"));
		Assert.True(Run.Logged("SetActive Joi false"));
		Assert.True(Run.Get<okret1>("biranjeokr").enabled);
		Assert.False(Run.Get<okrettopa>("biranjeokr").enabled);
	}

	[Fact]
	public void J18_TouchChoiceShowsTheTutorialStepsBeforeTheGameStarts()
	{
		// tilt=1 gives biranje 3 and the touch control okrettopa. The five ">" clicks at frames 4
		// to 8 page through the tutorial, and time starts only at frame 9.
		Run.Start("biranjeokr --with okret1,okrettopa,RotationConstraint --object Camera+hokaj --object Joi:okret --pref tilt=1"
			+ " --frames 9 --at 2:click:Play --at 4:click:> --at 5:click:> --at 6:click:> --at 7:click:> --at 8:click:>");
		Assert.Equal(3, PlayerPrefs.GetInt("biranje"));
		Assert.True(Run.Get<okrettopa>("biranjeokr").enabled);
		Assert.False(Run.Get<okret1>("biranjeokr").enabled);
		Assert.Equal(5, Run.Lines("click hits button \">\"").Length);
		Assert.Equal(9, Run.FrameOf("timeScale 1"));
	}

	[Fact]
	public void J18_VrModeCountsDownBeforeItStarts()
	{
		// Time runs at 0.001 until the start: 0.01 s of game time is ten real seconds, shown as a countdown.
		Host h = Run.Build("biranjeokr --with okret1,okrettopa,RotationConstraint --object Camera+hokaj --object Joi:okret --pref vreal=1 --dt 0.1 --frames 1");
		h.Run();
		// After one frame at --dt 0.1 the countdown reads 11 sec.
		Assert.True(Run.Shown("Game will start in 11 sec"));
		// h.frames sets how many frames the next h.Run() adds: 90 more bring the countdown to 1
		// sec while time is still stopped.
		h.frames = 90;
		h.Run();
		Assert.True(Run.Shown("Game will start in 1 sec"));
		Assert.False(Run.Logged("timeScale 1"));
		// Ten more frames reach frame 101, ten seconds at 0.1 s, where time starts, the camera
		// gets oko1, and the countdown is gone.
		h.frames = 10;
		h.Run();
		Assert.Equal(101, Run.FrameOf("timeScale 1"));
		Assert.Equal(101, Run.FrameOf("SendMessage oko1 to Camera -> hokaj"));
		Assert.False(Run.Shown("Game will start"));
	}

	[Fact]
	public void J18_StartNowChoosesByTiltAndSwitchesTheConstraintOff()
	{
		// c=6, with the scene's camera and joystick passed in, starts the game within two frames;
		// it picks tilt (biranje 2) and switches off both RotationConstraint and okrettopa.
		Host h = Run.Start("biranjeokr1 --with okret1,okrettopa,RotationConstraint --object Camera:MainCamera+hokaj --object Joi:okret --set cam=@Camera --set joi=@Joi --set c=6 --frames 2");
		Assert.True(Run.Logged("SendMessage oko1 to Camera -> hokaj"));
		Assert.Equal(2, PlayerPrefs.GetInt("biranje"));
		Assert.False(h.main.GetComponent<RotationConstraint>().enabled);
		Assert.False(h.main.GetComponent<okrettopa>().enabled);
	}

	[Fact]
	public void J19_TurnJoystickHeldRightTurnsTheEagleAbout50DegreesASecond()
	{
		// The touch at x=1279, on the right edge, is held for 50 frames from frame 5: one second
		// at the default step, so about 50 degrees of yaw.
		Host h = Run.Start("okrettopa" + Eagle + " --frames 55 --at 5:touch:1279,306:1:50");
		Assert.InRange(h.main.transform.eulerAngles.y, 47f, 51f);
		Assert.Equal("idle", ((okrettopa)h.script).anim.playing);
		Assert.False(Run.Logged("Exception"));
	}

	[Fact]
	public void FireJoystickAttacksAndLandingButtonShowsOnlyOverGround()
	{
		// The fire zone of zajoipuc sits at the left edge; holding it plays the attack.
		Run.Start("okrettopa" + Eagle + " --frames 8 --at 5:touch:100,300:1:3");
		Assert.True(Run.Logged("Animation oro CrossFade napad"));
		// Ground 100 below plus the click at 1200,250 at frame 5 offers landing, and zemlja plays
		// by frame 6; at 200 below nothing is offered, so the ground check reaches between those
		// two depths.
		Run.Start("okrettopa" + Eagle + " --object Tlo:tle@0,-100,0+BoxCollider --frames 6 --at 5:click:1200,250");
		Assert.True(Run.Logged("SendMessage zemlj to okrettopa"));
		Assert.True(Run.Logged("SendMessage zemlj1 to okrettopa"));
		Assert.Equal(6, Run.FrameOf("CrossFade zemlja"));
		Run.Start("okrettopa" + Eagle + " --object Tlo:tle@0,-200,0+BoxCollider --frames 6 --at 5:click:1200,250");
		Assert.False(Run.Logged("zemlj"));
	}

	[Fact]
	public void TiltTurnsTheEagleAndTheGroundBelowOffersLanding()
	{
		// The accelerometer is held level at frame 1 and tilted by 0.1 in x from frame 2, turning
		// the eagle to a yaw of 40 to 46 by frame 51, where the click finds ground 100 below.
		Host h = Run.Start("okret1" + Eagle + " --object Tlo:tle@0,-100,0+BoxCollider --frames 51 --at 1:accel:0,0,-0.5 --at 2:accel:0.1,0,-0.5 --at 51:click:1200,250");
		Assert.InRange(h.main.transform.eulerAngles.y, 40f, 46f);
		Assert.True(Run.Logged("SendMessage zemlj1 to okret1"));

		// Inverted controls held level take no wing.
		Run.Start("okret1" + Eagle + " --pref inverse=1 --frames 5");
		Assert.False(Run.Logged("polet"));

		// A gyroscope turning slowly to the right turns the eagle with it, 10 times its rate.
		h = Run.Build("okret1" + Eagle + " --frames 50");
		// The gyroscope values are static, so finally resets them even if the run throws, keeping
		// them out of other tests.
		SystemInfo.supportsGyroscope = true;
		Input.gyro.rotationRate = new Vector3(0, 0.5f, 0);
		try { h.Run(); }
		finally { SystemInfo.supportsGyroscope = false; Input.gyro.rotationRate = Vector3.zero; }
		// 0.5 × 10 = 5 degrees over the one second of 50 frames; the range allows 4 to 5.1.
		Assert.InRange(h.main.transform.eulerAngles.y, 4f, 5.1f);
	}

	[Fact]
	public void J20_SavedPositionFlightLandingAndTakeOff()
	{
		// The saved prefs put kx at (100,500,-200) facing yaw 90, along +x, so it flies along x
		// while z stays -200. zemlj1 at frame 2 lands it; let at frame 101 falls just past the
		// first 100 frames, so it arrives during the second run.
		Host h = Run.Build("kx --with Rigidbody,Animation,NewBehaviourScript59,NewBehaviourScript10 --pref pozicijax=100.0 --pref pozicijay=500.0"
			+ " --pref pozicijaz=-200.0 --pref rotacijay=90.0 --frames 100 --at 2:send:kx:zemlj1 --at 101:send:kx:let");
		kx k = (kx)h.script;
		Rigidbody rb = h.main.GetComponent<Rigidbody>();
		h.Run();
		Assert.Equal(-200f, h.main.transform.position.z, 1);
		Assert.InRange(h.main.transform.position.x, 130f, 160f);
		// Once landed, the body is kinematic, the speed is 0 to 5, and let plays at speed 2.
		Assert.True(rb.isKinematic);
		Assert.InRange(k.brz, 0f, 5f);
		Assert.Equal(2f, h.main.GetComponent<Animation>()["let"].speed);
		Assert.Equal("let", h.main.GetComponent<Animation>().playing);
		h.frames = 60;
		h.Run();
		// After take-off the body is no longer kinematic, uses no gravity, and flies at 50 to 220.
		Assert.False(rb.isKinematic);
		Assert.False(rb.useGravity);
		Assert.InRange(k.brz, 50f, 220f);
	}

	[Fact]
	public void DiveSpeedsUpAndZemljaFliesToTheNest()
	{
		// rotacijax 40 gives brz1 216 within two frames.
		Host h = Run.Start("NewBehaviourScript22 --with Rigidbody --pref rotacijax=40.0 --frames 2");
		Assert.Equal(216f, ((NewBehaviourScript22)h.script).brz1, 2);
		// zemlja at frame 2 sends the eagle toward gnezdo at (0,300,1000); after 300 frames it is
		// within 300 of the nest, with c set to 1.
		h = Run.Start("NewBehaviourScript22 --with Rigidbody --object Gnezdo:gnezdo@0,300,1000 --frames 300 --at 2:send:NewBehaviourScript22:zemlja");
		Assert.InRange((h.main.transform.position - new Vector3(0, 300, 1000)).magnitude, 0f, 300f);
		Assert.Equal(1, ((NewBehaviourScript22)h.script).c);
		// With the bottom dno 3000 below, kx ends its one frame at y 250 or higher.
		h = Run.Start("kx --object Dno:dno@0,-3000,0+BoxCollider --frames 1");
		Assert.True(h.main.transform.position.y >= 250f);
	}

	[Fact]
	public void J24_LockOnTurnsToTheEnemyAheadAndZoomsIn()
	{
		// nivoo=1 lets the lock-on run: oko1 comes at frame 2 and the click at 300,580 at frame 4.
		// Vrana at (10,5,50) gives a yaw of atan(10/50) ≈ 11.3 degrees, inside 10 to 12.
		Host h = Run.Start("hokaj --with Camera --set camgl=@hokaj --set oko=+MeshRenderer --pref nivoo=1 --object Vrana:Enemy@10,5,50"
			+ " --frames 100 --at 2:send:hokaj:oko1 --at 4:click:300,580");
		hokaj k = (hokaj)h.script;
		Assert.Equal("Vrana", k.closest.name);
		Assert.InRange(h.main.GetComponent<Camera>().fieldOfView, 26f, 40f);
		Assert.InRange(h.main.transform.eulerAngles.y, 10f, 12f);
		Assert.Equal(0.84f, k.rend.material.color.a, 1);
		// Without the nivoo pref the script disables itself.
		h = Run.Start("hokaj --with Camera --set oko=+MeshRenderer --frames 2");
		Assert.False(h.script.enabled);
	}

	[Fact]
	public void ZoomCameraFollowsAFarEnemyAndDropsANearOne()
	{
		// Vrana at (100,0,400) gives atan(100/400) ≈ 14.0 degrees, on both hoc and Glava.
		Host h = Run.Start("NewBehaviourScript93 --object Zum+Camera --set cam=@Zum --object Vrana:Enemy@100,0,400 --object Glava+NewBehaviourScript14 --frames 2");
		Assert.True(Run.Get<Camera>("Zum").enabled);
		Assert.Equal(14f, ((NewBehaviourScript93)h.script).hoc.eulerAngles.y, 0);
		Assert.Equal(14f, GameObject.Find("Glava").transform.eulerAngles.y, 0);
		// At (10,0,100) the enemy is near, so Zum goes off and the main object returns to local
		// (0,0,40).
		GameObject.Find("Vrana").transform.position = new Vector3(10, 0, 100);
		h.Step();
		Assert.False(Run.Get<Camera>("Zum").enabled);
		Assert.Equal(new Vector3(0, 0, 40), h.main.transform.localPosition);
		Run.Start("NewBehaviourScript93 --object Zum+Camera --set cam=@Zum --frames 2"); // no enemy at all
		Assert.Empty(Run.Lines("Exception"));
		Assert.False(Run.Get<Camera>("Zum").enabled);
	}

	[Fact]
	public void AimLooksAtATargetNearTheNoseOnly()
	{
		Host h = Run.Build("NewBehaviourScript51 --object Meta:meta@5,0,100 --frames 2");
		NewBehaviourScript51 s = (NewBehaviourScript51)h.script;
		// rotation1 gets eight slots before the run.
		s.rotation1 = new Quaternion[8];
		// Meta at (5,0,100) lies at atan(5/100) ≈ 2.86 degrees, so the aim takes it and a becomes
		// 1.
		h.Run();
		Assert.Equal(1, s.a);
		Assert.Equal(2.9f, h.main.transform.eulerAngles.y, 0);
		// At (60,0,100) the angle is atan(0.6) ≈ 31 degrees, off the nose, so a drops to 0 and the
		// yaw returns to 0.
		GameObject.Find("Meta").transform.position = new Vector3(60, 0, 100);
		h.Step();
		Assert.Equal(0, s.a);
		Assert.Equal(0f, h.main.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void J25_VrSplitsTheScreenAndTheChaseCameraSitsBehindTheEagle()
	{
		// vreal=1 gives the main camera half the width and places Orao and Desna 0.5 to either
		// side. After 300 frames the chase camera sits 12 to 15 behind, with no x offset.
		Host h = Run.Start("cameravr --with Camera,SmoothFollow1 --pref vreal=1 --object Orao:follow@0,0,100 --object Desna+Camera --set cam=@Desna --frames 300");
		Assert.Equal(0.5f, h.main.GetComponent<Camera>().rect.width);
		Assert.Equal(-0.5f, GameObject.Find("Orao").transform.position.x);
		Assert.Equal(0.5f, GameObject.Find("Desna").transform.localPosition.x);
		Vector3 back = GameObject.Find("Orao").transform.position - h.main.transform.position;
		Assert.InRange(back.z, 12f, 15f);
		Assert.Equal(0f, back.x, 2);
		// After minusy, 200 more frames bring the camera to within 1 to 3 of Orao.
		h.main.SendMessage("minusy");
		h.frames = 200;
		h.Run();
		Assert.InRange((GameObject.Find("Orao").transform.position - h.main.transform.position).magnitude, 1f, 3f);
	}

	[Fact]
	public void J30_MapMarkerDoubleTapOpensTheMapAndATapSendsTheEagle()
	{
		// Orao at (128000,1000,384000) puts the marker at (-0.25,0,0.25). The corner double tap at
		// 1200,100 at frame 5 opens the map at timeScale 0.001, and the centre tap at frame 70
		// places cilji at (227555.6,3000,256000) and restores time.
		Host h = Run.Build("robakarta --object Orao:avion@128000,1000,384000+ciljanji --object Igla+kompas --object Stub+cilindar --object Marker --set sr=@Marker"
			+ " --set cilji=cilji:cilji+diistr --frames 70 --at 5:touch:1200,100:2 --at 70:mouse:640,360 --at 70:touch:640,360");
		robakarta r = (robakarta)h.script;
		// The eagle's yaw is copied to the map marker.
		GameObject.Find("Orao").transform.eulerAngles = new Vector3(0, 30, 0);
		h.Run();
		Assert.Equal(new Vector3(-0.25f, 0, 0.25f), GameObject.Find("Marker").transform.position);
		Assert.Equal(30f, GameObject.Find("Marker").transform.eulerAngles.y, 2);
		Assert.Equal(5, Run.FrameOf("timeScale 0.001"));
		Assert.Equal(70, Run.FrameOf("Instantiate cilji(Clone) at (227555.6, 3000.0, 256000.0)"));
		Assert.Equal(70, Run.FrameOf("timeScale 1"));
		h.frames = 20;
		// In 20 more frames the eagle, with c now 1, turns toward cilji: dx 99555.6 and dz −128000
		// give atan2 ≈ 142 degrees, within 135 to 150. Igla copies that yaw and Stub follows
		// Orao's x.
		h.Run();
		Transform orao = GameObject.Find("Orao").transform;
		Assert.Equal(1, orao.GetComponent<ciljanji>().c);
		Assert.InRange(orao.eulerAngles.y, 135f, 150f);
		Assert.Equal(orao.eulerAngles.y, GameObject.Find("Igla").transform.eulerAngles.y, 2);
		Assert.Equal(orao.position.x, GameObject.Find("Stub").transform.position.x, 0);
	}

	[Fact]
	public void MapOpensOnlyFromTheCornerAndItsXCancels()
	{
		// The double tap at 600,100 is not in the corner, so time never changes.
		Run.Start("robakarta --object Orao:avion+ciljanji --frames 6 --at 5:touch:600,100:2");
		Assert.False(Run.Logged("timeScale"));
		// X at frame 8 cancels the map: time goes back to 1, aa is 0, and no map is drawn.
		Host h = Run.Start("robakarta --object Orao:avion+ciljanji --frames 9 --at 5:touch:1200,100:2 --at 8:click:X");
		Assert.Equal(8, Run.FrameOf("timeScale 1"));
		Assert.Equal(0, ((robakarta)h.script).aa);
		Assert.False(Run.Shown("karta"));
	}

	[Fact]
	public void J31_SkinChoiceSetsTheEagleTextureAndTheIceEagle()
	{
		// boja=3 gives the texture teks2 at alpha 0.8; boja=6 with matice=led gives the material
		// led and hides oromes; with no boja pref, 1 is saved.
		Host h = Run.Start("NewBehaviourScript107 --with MeshRenderer,ledeni --pref boja=3 --frames 1");
		Material m = h.main.GetComponent<Renderer>().material;
		Assert.Equal("teks2", m.mainTexture.name);
		Assert.Equal(0.8f, m.color.a, 3);
		h = Run.Start("NewBehaviourScript107 --with MeshRenderer,ledeni --pref boja=6 --set matice=led --frames 1");
		Assert.Equal("led", h.main.GetComponent<Renderer>().material.name);
		Assert.True(Run.Logged("SetActive oromes false"));
		Run.Start("NewBehaviourScript107 --with MeshRenderer --frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("boja"));
	}
}
