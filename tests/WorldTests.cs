// The eagle's world: prey, predators, dragon, spawners, missiles, weather, ground placement, distance scaling
// (J33-J38, J40, J41).
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests that start eagle-world scenes from Run command strings, step them frame by frame, and
/// check positions, tags, PlayerPrefs and the frames of log lines, each of which starts with
/// "[frame]".
/// </summary>
public class WorldTests
{
	/// <summary>A prefab carrying the components, as the scenes give the scripts.</summary>
	static GameObject Part(string name, params Type[] types)
	{
		GameObject go = GameObject.Prefab(name);
		foreach (Type t in types) go.AddComponent(t);
		return go;
	}
	/// <summary>The frames of the log lines that contain the text.</summary>
	static int[] Frames(string text) { return Array.ConvertAll(Run.Lines(text), l => int.Parse(l.Substring(1, l.IndexOf(']') - 1))); }

	[Fact]
	public void J33_PreyFlyRunAndFleeAndKrajRemovesThem()
	{
		Host host = Run.Build("ptica --set ime=sokol --object orao:avion@0,0,2000 --object c:centar --object zid@0,0,600+BoxCollider"
			+ " --object zec@0,0,1500+NewBehaviourScript63 --object vrabac@0,0,1950+NewBehaviourScript82 --object mis+MeshRenderer,NewBehaviourScript47"
			+ " --set zec.zec=+Animation --offscreen mis --at 290:send:sokol:kraj");
		// Fifty frames in, the falcon has moved 140 along z without turning.
		Run.Steps(host, 50);
		Assert.Equal(140f, host.main.transform.position.z, 2);
		Assert.Equal(0f, host.main.transform.eulerAngles.y, 2);
		Run.Steps(host, 150);
		Assert.Equal(1, ((ptica)host.script).ge); // the wall came within 300: it turns away
		Assert.InRange(host.main.transform.eulerAngles.y, 10f, 180f);
		Assert.True(Run.Logged("Animation zec CrossFade trk")); // the hare runs from the eagle within 900
		// Steps on to frame 300, past the kraj sent to sokol at frame 290.
		Run.Steps(host, 100);
		Assert.Equal(201, Run.FrameOf("Destroy ptica")); // the sparrow met the eagle ahead: gone 4 s later
		Assert.Equal(52, Run.FrameOf("Destroy mis")); // out of sight once its first second is up
		Assert.True(Run.Logged("Destroy sokol"));
		// A destroyed object compares equal to null through Unity's overloaded ==.
		Assert.True(host.main == null);
	}

	[Fact]
	public void BirdsTakeOffFromTheEagleAndFleeToTheDamButNotInWinter()
	{
		// The eagle starts 60 away, already inside the 70 that sets the bird off.
		Host host = Run.Start("NewBehaviourScript75 --frames 100 --set ptica=+Animation --object orao:avion@0,0,60 --object c:centar");
		Assert.Equal(2, Run.FrameOf("Animation ptica CrossFade let")); // sat idle until the eagle came within 70
		Assert.Equal(3f, ((NewBehaviourScript75)host.script).anim["let"].speed);
		// 0.4 degrees a frame for 99 frames is 39.6. Pitching up is a negative x rotation, so
		// eulerAngles reads 360 - 39.6 = 320.4.
		Assert.Equal(360f - 99 * 0.4f, host.main.transform.eulerAngles.x, 1); // noses up 20 degrees a second for 2 s
		// Ends at the eagle's z, so each run appends its own distance and options.
		string bird = "NewBehaviourScript116 --frames 50 --object b:brana@0,0,90 --object c:centar --object orao:avion@0,0,";
		Run.Start(bird + "60");
		Assert.Equal(13, Run.FrameOf("Destroy ptica")); // off at 220 a second, gone within 40 of the dam
		host = Run.Start(bird + "-50");
		Assert.Equal(140f, host.main.transform.position.z, 2); // the eagle right behind: it does not see it
		// In winter (zima 2) the bird is gone on the first frame.
		Run.Start(bird + "60 --pref zima=2");
		Assert.Equal(1, Run.FrameOf("Destroy ptica"));
		// Mask -1 includes every layer, so the 2000 by 2000 wall at z = 250 is not filtered out.
		host = Run.Start(bird + "-5000 --frames 60 --set mask=-1 --object zid@0,0,250+BoxCollider --set zid.size=2000,2000,10"); // a wall ahead
		// DeltaAngle gives the signed shortest turn from 0, and Abs accepts a turn to either side.
		Assert.InRange(Mathf.Abs(Mathf.DeltaAngle(0, host.main.transform.eulerAngles.y)), 20f, 90f);
	}

	[Fact]
	public void J34_PredatorBitesTheEagleAndTheRivalFliesOffBeaten()
	{
		Host host = Run.Build("NewBehaviourScript113 --with MeshRenderer,Rigidbody --object orao:avion@0,0,60 --object suparnik@0,1800,3000+suparnik"
			+ " --set suparnik.orao=@orao --at 100:send:suparnik:kraj");
		((NewBehaviourScript113)host.script).zivotinja = Part("zivotinja", typeof(Animation), typeof(SphereCollider));
		Run.Steps(host, 100);
		GameObject rival = GameObject.Find("suparnik");
		// Recorded right after frame 100, where kraj reaches the rival. Fifty frames later it has
		// moved 280, one second of flight.
		Vector3 beaten = rival.transform.position;
		Run.Steps(host, 50);
		Assert.True(Run.Logged("Animation zivotinja CrossFade napad"));
		Assert.Equal(1, Run.FrameOf("SendMessage udari(19) to orao")); // head-on within 89
		// One bite in 150 frames: the predator does not repeat it.
		Assert.Single(Run.Lines("SendMessage udari("));
		Assert.True(Run.Shown("GOOD JOB!!!    +200"));
		// The beaten rival is retagged voda.
		Assert.Equal("voda", rival.tag);
		Assert.Equal(280f, (rival.transform.position - beaten).magnitude, 1); // flies off at 280 a second
	}

	[Fact]
	public void RivalEagleChasesAfter20To40sBitesBy5WithinRazAndGoesBackToPatrol()
	{
		Host host = Run.Build("suparnik --seed 2 --dt 0.25 --pos 0,1800,0 --set orao=@orao --object orao:avion@0,1800,0");
		suparnik rival = (suparnik)host.script;
		// Waits at most 400 frames of 0.25 s, which is 100 s, for a to leave 0 as the chase
		// starts.
		for (int i = 0; i < 400 && rival.a == 0; i++) host.Step();
		// The upper bound of 40.25 allows for the frame on which a changed.
		Assert.InRange(Time.time, 20f, 40.25f);
		for (int i = 0; i < 400 && !Run.Logged("SendMessage udari(5) to orao"); i++) host.Step();
		Assert.True(Time.time < rival.tim + 20f + 0.25f); // caught it before its 20 s chase ran out
		// The rival is back within raz of its start at 0, 1800, 0.
		Assert.InRange((rival.transform.position - new Vector3(0, 1800, 0)).magnitude, 0f, rival.raz);
		Assert.Equal(0, rival.a);

		// Beaten before its wait for the chase is over, it keeps flying off.
		host = Run.Start("suparnik --seed 2 --dt 0.25 --pos 0,1800,0 --set orao=@orao --object orao:avion@0,1800,0 --frames 170 --at 100:send:suparnik:kraj");
		Assert.Equal(4, ((suparnik)host.script).a);
	}

	[Fact]
	public void AnimalTurnsAtItsOwnRandomRateAndWaitsWithoutAnEagle()
	{
		Host host = Run.Start("NewBehaviourScript118 --frames 3 --set zec=+Animation");
		// okr is drawn at random, so it differs from 3.
		Assert.NotEqual(3f, ((NewBehaviourScript118)host.script).okr);
		// No exceptions, even with no eagle in the scene.
		Assert.Empty(Run.Lines("Exception"));
	}

	[Fact]
	public void PredatorBitesBy19HeadOnBy9AtAnAngleAndThenWaitsThreeSeconds()
	{
		// Off screen it stands still and turns to the eagle, 40 degrees off its nose and 60 away.
		Host host = Run.Build("NewBehaviourScript113 --with MeshRenderer,Rigidbody --object orao:avion@38.57,0,45.96 --offscreen NewBehaviourScript113");
		((NewBehaviourScript113)host.script).zivotinja = Part("zivotinja", typeof(Animation), typeof(SphereCollider));
		host.main.GetComponent<Rigidbody>().useGravity = false;
		Run.Steps(host, 200);
		// The flags are combined with |, and the constraints must match them exactly, not merely
		// include them.
		Assert.Equal(RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX
			| RigidbodyConstraints.FreezeRotationZ, host.main.GetComponent<Rigidbody>().constraints); // held still while it bites
		// Exactly two bites in 200 frames: one at an angle and one head-on.
		Assert.Equal(2, Run.Lines("SendMessage udari(").Length);
		Assert.Equal(1, Run.FrameOf("SendMessage udari(9) to orao"));
		Assert.Equal(152, Run.FrameOf("SendMessage udari(19) to orao")); // the 3 s wait ends after frame 151's Update
	}

	[Fact]
	public void J35_DragonBreathesFireAfter50sAndFallsAfterFiveHits()
	{
		string hits = "";
		// Builds five "--at" options that send kraja on each of frames 600 to 604.
		for (int f = 600; f < 605; f++) hits += " --at " + f + ":send:zmaj:kraja";
		// At dt 0.125, frame 600 is 75 s in.
		Host host = Run.Build("zmajko --dt 0.125 --pref zmaj=2 --object orao:avion@0,5000,3000 --object c:centar --object nebo+NewBehaviourScript128" + hits);
		((zmajko)host.script).zmaj = Part("zmaj", typeof(Animation));
		// Tagging the sky's cloud lets FindGameObjectsWithTag count it together with any copies.
		Run.Get<NewBehaviourScript128>("nebo").oblak.gameObject.tag = "oblak";
		Run.Steps(host, 620);
		// 50.8 to 51.25 s is frames 407 to 410 at 0.125 s a frame.
		Assert.InRange(Run.FrameOf("Instantiate vatra(Clone)") * 0.125f, 50.8f, 51.25f); // g at 50 s, fire 0.8 s into the breath
		// Two tagged clouds: the original and one more.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("oblak").Length);
		Assert.Equal(5, Run.Lines("SendMessage kraja to zmaj").Length);
		// Five hits of 3 take 15 to 0 at frame 604, the last hit.
		Assert.Equal(604, Run.FrameOf("Destroy zmaj")); // 15 less 3 a hit
		Assert.True(Run.Logged("Instantiate zmajkr(Clone)"));
	}

	[Fact]
	public void DragonAndItsSkyLeaveALevelWithoutTheDragon()
	{
		// Without --pref zmaj, both the dragon and its sky are removed.
		Run.Start("zmajko --frames 2 --object orao:avion --object c:centar --object nebo+NewBehaviourScript128");
		Assert.True(Run.Logged("Destroy zmaj"));
		Assert.True(Run.Logged("Destroy nebo"));
	}

	[Fact]
	public void J36_PreyComeEvery12sNearTheEagleAndSkullsUpToHalfTheLevel()
	{
		Host host = Run.Build("NewBehaviourScript86 --pref regija=1 --pref nivoo=7 --pref lobanja1=1 --object orao:avion@0,0,1000"
			+ " --object lobanje+NewBehaviourScript109 --at 700:send:lobanja:kraj1");
		GameObject skull = Part("lobanja", typeof(NewBehaviourScript108));
		Renderer head = Part("glava", typeof(MeshRenderer)).GetComponent<Renderer>();
		// The head starts hidden so the test can see the skull switch it on later.
		head.enabled = false;
		skull.GetComponent<NewBehaviourScript108>().glava = head.gameObject;
		Run.Get<NewBehaviourScript109>("lobanje").lobanja = skull.transform;
		// Stops at 699, one frame before kraj1 is sent.
		Run.Steps(host, 699);
		// Two preys, 601 frames apart.
		Assert.Equal(new[] { 1, 602 }, Frames("Instantiate lovibesp(Clone)"));
		string[] skulls = Run.Lines("Instantiate lobanja(Clone)"); // 7 / 2 = 3, one saved: two more, 3 s apart
		Assert.Equal(2, skulls.Length);
		Assert.StartsWith("[152]", skulls[1]);
		// Find matches the exact name, so this reads the lobanja object itself rather than a
		// clone.
		Assert.Equal(3700f, GameObject.Find("lobanja").transform.position.y);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length); // tagged 6 s after they come
		Assert.True(head.enabled);
		// Frame 700 delivers kraj1, which raises lobanja1 from 1 to 2.
		host.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("lobanja1"));
	}

	[Fact]
	public void PreySpawnerWantsTheEagleWithin3100NoEnemyWithin400AndStopsAfterSbroj()
	{
		// 3200 away is past 3100, so nothing comes.
		Run.Start("NewBehaviourScript86 --frames 700 --pref regija=1 --object orao:avion@0,0,3200");
		Assert.False(Run.Logged("Instantiate"));
		// An Enemy at z = 390 blocks the spawner.
		Run.Start("NewBehaviourScript86 --frames 700 --pref regija=1 --object orao:avion@0,0,1000 --object vuk:Enemy@0,0,390");
		Assert.False(Run.Logged("Instantiate"));
		// With sbroj and vre set to 1, exactly two preys come in 700 frames.
		Run.Start("NewBehaviourScript86 --frames 700 --pref regija=1 --set sbroj=1 --set vre=1 --object orao:avion@0,0,1000");
		Assert.Equal(2, Run.Lines("Instantiate lovibesp(Clone)").Length);
		// With no prey in the scene, the first is instantiated on frame 1.
		Run.Start("NewBehaviourScript74 --frames 2 --pref regija=1 --object orao:avion+lov"); // none about: the first comes at once
		Assert.Equal(1, Run.FrameOf("Instantiate loviplac(Clone)"));
	}

	[Fact]
	public void TurtleComesAfterItsTimeWithoutOneFromItsLevelOn()
	{
		string turtle = "kornjaca --frames 400 --set vreme=5 --set nivo=3 --set ime=ptica --set avl=+ptica --object orao:avion@0,0,1000";
		Run.Start(turtle + " --pref nivoo=3");
		Assert.Equal(251, Run.FrameOf("Instantiate avl(Clone)")); // after 5 s with no bird named ptica
		// Only one turtle comes, once the 5 s wait is over.
		Assert.Single(Run.Lines("Instantiate avl(Clone)"));
		Run.Start(turtle + " --pref nivoo=2");
		// Level 2 is below nivo 3, so nothing comes.
		Assert.False(Run.Logged("Instantiate"));
	}

	[Fact]
	public void HuntSpawnerSendsPreyEvery45sWhileItsViewIsClear()
	{
		string spawner = "spawwn --frames 200 --dt 0.5 --object s --set spaw=@s --set roto=@s --set mask=-1";
		Run.Start(spawner);
		// 91 frames of 0.5 s is 45.5 s between sends.
		Assert.Equal(new[] { 1, 92, 183 }, Frames("Instantiate lovina"));
		// A wall 3400 ahead blocks the view, so nothing is sent.
		Run.Start(spawner + " --object zid@0,0,3400+BoxCollider");
		Assert.False(Run.Logged("Instantiate"));
	}

	[Fact]
	public void SpawnerStagesTurnOverEvery150sFromLevelOne()
	{
		string spaw = "";
		// Gives "@s0,@s1,...,@s9", one reference per object.
		for (int i = 0; i < 10; i++) spaw += (i > 0 ? "," : "") + "@s" + i;
		string objects = "";
		for (int i = 0; i < 10; i++) objects += " --object s" + i;
		Host host = Run.Build("NewBehaviourScript80 --dt 0.5 --pref nivoo=1" + objects + " --set spaw=" + spaw);
		GameObject[] s = ((NewBehaviourScript80)host.script).spaw;
		// All start inactive, so only the spawner's own calls switch them on.
		foreach (GameObject go in s) go.SetActive(false);
		Run.Steps(host, 301);
		// The first stage switches on s0 to s4.
		Assert.Equal(new[] { true, true, true, true, true, false, false, false, false, false }, Array.ConvertAll(s, go => go.activeSelf));
		host.Step(); // 150 s after the first stage
		// The next stage switches s0 and s1 off and s5 to s9 on.
		Assert.Equal(new[] { false, false, true, true, true, true, true, true, true, true }, Array.ConvertAll(s, go => go.activeSelf));
	}

	[Fact]
	public void EnemiesJoinAfterTheirDelaysAndRocketsOnlyFromLevel4NearTheCentre()
	{
		// --off starts the tank inactive, so switching it on is logged.
		Host host = Run.Build("NewBehaviourScript100 --frames 100 --pref nivoo=4 --object c:centar@0,0,11000 --object tenk --object t+NewBehaviourScript49 --set t.tenk=@tenk --off tenk");
		Run.Steps(host, 50);
		// Still untagged after 50 frames.
		Assert.Equal("Untagged", host.main.tag);
		host.Run();
		Assert.Equal("Enemy", host.main.tag); // a second after it came
		Assert.Equal(91, Run.FrameOf("SetActive tenk true")); // the tank after 1.8 s
		Assert.Equal("Enemy", GameObject.Find("t").tag);
		Run.Start("NewBehaviourScript100 --frames 2 --pref nivoo=3 --object c:centar");
		// Below level 4 the rocket is destroyed.
		Assert.True(Run.Logged("Destroy raketa"));
		// A centre 12001 away is too far, so the rocket is destroyed here as well.
		Run.Start("NewBehaviourScript100 --frames 2 --pref nivoo=4 --object c:centar@0,0,12001");
		Assert.True(Run.Logged("Destroy raketa"));
	}

	[Fact]
	public void J37_LauncherRocketHomesOnTheEagleAndItsBlastHurtsItAndClearsEnemies()
	{
		Host host = Run.Build("NewBehaviourScript106 --frames 300 --pref nivoo=10 --set raket=+NewBehaviourScript97 --object c:centar"
			+ " --object orao:avion@0,2000,8000+SphereCollider --object e:Enemy@0,2000,7300+NewBehaviourScript100 --object e2:Enemy@0,0,0");
		NewBehaviourScript97 rocket = ((NewBehaviourScript106)host.script).raket.GetComponent<NewBehaviourScript97>();
		// Mask -1 includes every layer.
		rocket.mask = -1;
		// Both fields share the explosion prefab, so any blast is logged as eksplozija(Clone).
		rocket.raspad = rocket.rakez = Part("eksplozija", typeof(NewBehaviourScript99)).transform;
		host.Run();
		Assert.Equal(1, Run.FrameOf("Instantiate raket(Clone)"));
		int blast = Run.FrameOf("Instantiate eksplozija(Clone)"); // 1800 a second over 8246 units, from 150 short
		Assert.InRange(blast, 220, 230);
		Assert.Equal(blast + 1, Run.FrameOf("SendMessage kraj to raketa -> NewBehaviourScript100")); // the blast starts a frame later
		Assert.Equal(blast + 1, Run.FrameOf("SendMessage udari(8) to orao")); // 1500 / distance, 8 at most
		// e2, at the origin far from the blast, gets no kraj.
		Assert.False(Run.Logged("SendMessage kraj to e2"));
		Assert.True(GameObject.Find("raketa") == null);
	}

	[Fact]
	public void BlastHurtsBy1500OverDistanceAndBy40NearTheNest()
	{
		Run.Start("NewBehaviourScript99 --frames 301 --object orao:avion@0,0,600 --object g:gnezdo@0,0,900");
		// 1500 / 600 = 2.5, sent once.
		Assert.Single(Run.Lines("SendMessage udari(2.5) to orao"));
		Assert.Equal(301, Run.FrameOf("Destroy NewBehaviourScript99")); // gone after 6 s
		Run.Start("NewBehaviourScript129 --frames 3 --object orao:avion@0,0,600 --object g:gnezdo@0,0,800");
		Assert.Single(Run.Lines("SendMessage udari("));
		Assert.Equal(1, Run.FrameOf("SendMessage udari(40) to orao")); // near the nest it hurts once, by 40
		Run.Start("NewBehaviourScript99 --frames 3 --set a=1 --object orao:avion@0,0,1199");
		Assert.Single(Run.Lines("SendMessage udari(2) to orao"));
		Run.Start("NewBehaviourScript122 --frames 60 --object orao:avion@0,0,1000");
		Assert.Equal(39, Run.FrameOf("SendMessage udari(8) to orao")); // the homing rocket 800 a second, within 400
		Assert.Equal(39, Run.FrameOf("Instantiate vatr(Clone)"));
	}

	[Fact]
	public void J38_DragonSkyTintsAndRainComesOnTheTimelineUntilKrajcClearsIt()
	{
		Host host = Run.Build("kisa --dt 0.5 --set cilindar=+MeshRenderer --set tle=+MeshRenderer --object oblaci+NewBehaviourScript115 --set oblaci.cam=@kisa --at 290:send:kisa:krajc");
		kisa sky = (kisa)host.script;
		// 289 frames stop just before krajc at frame 290.
		Run.Steps(host, 289);
		Assert.Equal(1, Run.FrameOf("PlayerPrefs zmaj = 2"));
		// clouds at 80 s, rain from 90 s to 140 s
		Assert.Equal(new[] { "[1] SetActive kisa1 false", "[182] SetActive kisa1 true", "[282] SetActive kisa1 false" }, Run.Lines("SetActive kisa1"));
		Color tint = RenderSettings.skybox.GetColor("_Tint");
		Assert.Equal(0.4f, tint.r, 2);
		Assert.Equal(0.2f, tint.g, 2);
		// Compared through ToString, which rounds the components.
		Assert.Equal(new Color(0.6f, 0.5f, 0.4f, 1f).ToString(), sky.rend1.material.color.ToString());
		// Two more frames pass frame 290, where krajc clears the tint and the colour.
		Run.Steps(host, 2);
		Assert.Equal(1, sky.zmaj);
		Assert.Equal(0.7f, RenderSettings.skybox.GetColor("_Tint").g, 3);
		Assert.Equal(Color.white, sky.rend1.material.color);
	}

	[Fact]
	public void WinterLevelsBringSnowWinterGroundBareTreesAndNoGrass()
	{
		Host host = Run.Build("NewBehaviourScript81 --dt 0.5 --pref nivoo=30 --object cam+NewBehaviourScript67 --object teren+MeshRenderer,goddoba"
			+ " --object svetlo --object trava+NewBehaviourScript119 --object jela:drvo+MeshRenderer,NewBehaviourScript70 --set cam=@cam --set terensneg=@teren"
			+ " --set cam.cilindar=+MeshRenderer --set teren.trava=@trava");
		// Switching it off here is logged at frame 0, before any step.
		Run.Get<NewBehaviourScript67>("cam").sneg.SetActive(false);
		goddoba ground = Run.Get<goddoba>("teren");
		GameObject grass = Run.Get<NewBehaviourScript119>("trava").trav;
		NewBehaviourScript70 tree = Run.Get<NewBehaviourScript70>("jela");
		Run.Steps(host, 100);
		Assert.Equal(2, PlayerPrefs.GetInt("zima")); // past level 21 the ground starts in winter
		// Same instance: the winter texture object itself is on the material.
		Assert.Same(ground.texzim, ground.rend.material.GetTexture("_MainTex"));
		Assert.False(grass.activeSelf);
		Assert.Equal(1, tree.a);
		// The blend has only just started, between 0.01 and 0.1.
		Assert.InRange(tree.rend.material.GetFloat("_Blend"), 0.01f, 0.1f);
		Assert.Equal(new[] { "[0] SetActive sneg false", "[1] SetActive sneg true", "[82] SetActive sneg false" }, Run.Lines("SetActive sneg ")); // snow for 40 s
	}

	[Fact]
	public void J40_ThingsDropOntoTheGroundBelowThem()
	{
		Host host = Run.Build("prizemljenje1 --frames 300 --pos 0,3000,0 --set mask=-1 --object orao:avion --object zemlja:tle@0,500,0+BoxCollider"
			+ " --object kamen@1000,3000,0+MeshRenderer,prizemljenje --object kuca@-1000,3000,0+BoxCollider,spustanje --object pl:Player");
		// A 10000-wide ground spans ±5000, under kamen and kuca at x = ±1000. With height 1 at y =
		// 500, its top is at 500.5.
		GameObject.Find("zemlja").GetComponent<BoxCollider>().size = new Vector3(10000, 1, 10000);
		host.Run();
		Assert.Equal(600.5f, host.main.transform.position.y, 3); // on the tle ground, lifted by 100
		Assert.InRange(GameObject.Find("kamen").transform.position.y, 356.5f, 500.5f); // on it, sunk by up to 144
		Assert.True(GameObject.Find("kamen").GetComponent<Renderer>().enabled);
		GameObject house = GameObject.Find("kuca");
		// 505.5 is the ground's top at 500.5 plus 5.
		Assert.Equal(505.5f, house.transform.position.y, 3); // 5 above the ground, its own collider not in the way
		Assert.Equal(1.65f, house.GetComponent<BoxCollider>().center.y, 1);
		// a ends at 2.
		Assert.Equal(2, house.GetComponent<spustanje>().a);
	}

	[Fact]
	public void PlacementDropsWhatLandsOnWaterAndHidesWhatIsFarFromTheEagle()
	{
		// Water below the placer destroys it.
		Run.Start("prizemljenje1 --frames 2 --pos 0,3000,0 --set mask=-1 --object more:voda@0,500,0+BoxCollider");
		Assert.True(Run.Logged("Destroy prizemljenje1"));
		Run.Start("prizemljenje --frames 2 --pos 0,3000,0 --with MeshRenderer --object orao:avion --object more:voda@0,500,0+BoxCollider");
		Assert.True(Run.Logged("Destroy prizemljenje"));
		// An eagle 6000 away hides the renderer.
		Host host = Run.Start("prizemljenje --frames 2 --pos 0,3000,0 --with MeshRenderer --object orao:avion@6000,0,0");
		Assert.False(host.main.GetComponent<Renderer>().enabled);
		Run.Start("spustanje --frames 3 --pos 0,-300,0 --with BoxCollider --object pl:Player");
		// One hurt of 20 on each of the 3 frames.
		Assert.Equal(3, Run.Lines("SendMessage udar(20) to pl").Length); // below -200 it hurts the player every frame
	}

	[Fact]
	public void J41_FarThingsGrowWithTheRootOfTheirDistanceAndTheMapEdgeWarns()
	{
		Host host = Run.Build("povecanje2 --frames 3 --set avion=Enemy --set raspad=raspad --object far:Enemy@0,0,400 --object near:Enemy@0,0,2"
			+ " --object big:Enemy@0,0,4+NewBehaviourScript56 --object r:raspad@0,900,0 --object prat:pratnja@100,0,0"
			+ " --object c:centar@2000,0,2000 --object orao@100,0,100+NewBehaviourScript136");
		// Set before Run, so big's own scale of 5 is what the script must keep.
		GameObject.Find("big").transform.localScale = Vector3.one * 5;
		host.Run();
		Assert.Equal(20f, GameObject.Find("far").transform.localScale.x, 3); // 400 ^ 0.5
		Assert.Equal(1f, GameObject.Find("near").transform.localScale.x); // within 3: 1
		Assert.Equal(5f, GameObject.Find("big").transform.localScale.x); // set to 2, kept at its own 5
		// r is 900 from the origin, and 900^0.5 = 30.
		Assert.Equal(30f, GameObject.Find("r").transform.localScale.x, 3);
		// A pratnja 100 away uses exponent 0.51: 100^0.51 ≈ 10.47.
		Assert.Equal(Mathf.Pow(100, 0.51f), GameObject.Find("prat").transform.localScale.x, 3);
		// From (100, 0, 100), the centre at (2000, 0, 2000) lies along (1900, 1900), which is 45
		// degrees.
		Assert.Equal(45f, GameObject.Find("orao").transform.eulerAngles.y, 1); // outside 200..3800: turned to the centre
		Assert.True(Run.Shown("Dangerous wind area!"));
	}
}
