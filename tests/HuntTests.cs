// Issue 5's jobs: eagle hunting, health, HUD, nest and powers (J21, J22, J23, J26, J27, J28, J29, J32).
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests
{
	// The eagle with lov and the objects lov finds: its camera, attack joystick, spawner, map centre and catch pictures.
	const string Eagle = "lov --with AudioSource,okret1,NewBehaviourScript23 --object Camera:MainCamera+Camera,SmoothFollow1,NewBehaviourScript15"
		+ " --object joikoi+GUITexture,Joystick,NewBehaviourScript114 --object spawn+spawnnormandi --object centar:centar"
		+ " --object Planeslike+MeshRenderer,NewBehaviourScript73 --set brlovo=38*0 --set lovina=69*l --set pucka=@joikoi --set joi=@joikoi"
		+ " --set slicice=@Planeslike ";
	const string Nest = " --object gnezdo:gnezdo@0,0,5000+AudioSource,NewBehaviourScript66";

	/// <summary>Runs the eagle scene; the eagle is "orao" tagged avion, as the scene names it (spawnnormandi finds it by name).</summary>
	static lov Hunt(string more)
	{
		Host h = Run.Build(Eagle + more);
		h.main.name = "orao";
		h.main.tag = "avion";
		h.Run();
		return (lov)h.script;
	}

	/// <summary>Each text stands in a log line.</summary>
	static void Logged(params string[] texts)
	{
		// The message names the missing text, which Assert.True alone would not show.
		foreach (string t in texts) Assert.True(Run.Logged(t), "not logged: " + t);
	}

	[Fact]
	public void J21_EagleHoldingTheAttackCatchesPreyOfItsList()
	{
		// zec is in lovi and carries NewBehaviourScript62 to receive kraj, and Fire1 is held from
		// frame 1 for 60 frames. The catch pays 30 into both novac and novac1 and is counted under
		// hranabr0, because zec is entry 0 of lovi.
		lov eagle = Hunt(Nest + " --object zec:Enemy@0,0,10+NewBehaviourScript8,SphereCollider,NewBehaviourScript62 --set lovi=zec"
			+ " --at 1:hold:Fire1:60 --frames 70");
		Logged("SendMessage kraj to zec -> NewBehaviourScript62");
		Assert.Equal(30, PlayerPrefs.GetInt("novac"));
		Assert.Equal(30, PlayerPrefs.GetInt("novac1"));
		Assert.Equal(1, PlayerPrefs.GetInt("hranabr0"));
		Logged("SendMessage ulov to Camera", "SendMessage nov(30) to Camera -> NewBehaviourScript15", "SendMessage bodovi(30) to spawn -> spawnnormandi");
		Assert.True(Run.Shown("Label \"NEW PREY\""));
		NewBehaviourScript73 pictures = GameObject.Find("Planeslike").GetComponent<NewBehaviourScript73>();
		Assert.Same(pictures.tex[0], pictures.rend.material.mainTexture); // the catch picture flashes
		// The one catch sets avy to 1, the load the full-eagle test starts from.
		Assert.Equal(1, eagle.avy);

		// lov1 saves the --pos y of 200 and the --rot y of 90, and with nivoan 800 it loads
		// oraoplangot1 at frame 26, the last frame of the run.
		Run.Start("lov1 --level oraoplanina1 --pos 10,200,30 --rot 10,90,0 --object Camera+SmoothFollow1 --set oronivo=nivoa"
			+ " --pref nivoan=800 --set brlovo=38*0 --frames 26");
		Assert.Equal(200f, PlayerPrefs.GetFloat("pozicijay"));
		Assert.Equal(90f, PlayerPrefs.GetFloat("rotacijay"), 3);
		Assert.Equal(26, Run.FrameOf("LoadLevel oraoplangot1"));

		// Money past the last level mark: the level setup still runs to its end.
		Run.Start("lov1 --object Camera+SmoothFollow1 --set oronivo=nivoa --pref nivoan=2000000 --set brlovo=38*0 --frames 2");
		// brlovo has 38 entries, indices 0 to 37, so a write to hranabr37 shows the setup reached
		// the last one.
		Assert.True(Run.Logged("PlayerPrefs hranabr37 = 0"));
		Assert.Empty(Run.Lines("Exception"));
		// novac1 600000 lies far past every level, and the Start coroutine must still not throw.
		Hunt("--pref novac1=600000 --frames 2");
		Assert.Empty(Run.Lines("Exception in coroutine lov.Start"));
	}

	[Fact]
	public void J21_PreyPast31IsCountedUnderItsOwnKey()
	{
		// lov and lov1 wrote the count of prey 32..36 under hranabr+(k-2) but read hranabr+k: no "new prey", no skull.
		string list = string.Join(",", Enumerable.Range(0, 33).Select(i => "p" + i)) + ",zec";
		// Range(0,33) yields p0 to p32, so zec stands at index 33: its catch is counted in
		// hranabr33 and not in hranabr31, and it brings a skull, lobanja 1, with lob sent to
		// spawn.
		Hunt(Nest + " --object zec:Enemy@0,0,10+NewBehaviourScript62 --set lovi=" + list + " --at 1:hold:Fire1:60 --frames 60");
		Assert.Equal(1, PlayerPrefs.GetInt("hranabr33"));
		Assert.Equal(0, PlayerPrefs.GetInt("hranabr31"));
		Assert.Equal(1, PlayerPrefs.GetInt("lobanja"));
		Logged("SendMessage lob to spawn -> spawnnormandi");

		// lov1 grabs zec at z 5 after the click at 100,410 at frame 3, with ugao 40.
		Host h = Run.Start("lov1 --with RotationConstraint,SphereCollider,sc55 --object Camera:MainCamera+SmoothFollow1 --object spawnpauza"
			+ " --object zec:Enemy@0,0,5+MeshRenderer,NewBehaviourScript62 --set oronivo=nivoa --set brlovo=38*0 --set ugao=40 --set lovi=" + list
			+ " --at 3:click:100,410 --frames 80");
		Assert.Equal(1, PlayerPrefs.GetInt("hranabr33"));
		Assert.Equal(1, PlayerPrefs.GetInt("lobanja"));
		Assert.True(h.main.GetComponent<RotationConstraint>().enabled); // off while it grabs, on again after the catch
	}

	[Fact]
	public void J21_FullEagleCarriesNoMorePreyAndAFullPurseGoesUpALevel()
	{
		// avy=1 means the eagle is already full: the upgrade text shows, no kraj is sent, and
		// novac is never written.
		lov eagle = Hunt(Nest + " --object zec:Enemy@0,0,10+NewBehaviourScript62 --set lovi=zec --set avy=1 --at 1:hold:Fire1:60 --frames 60");
		Assert.True(Run.Shown("Upgrade hunt capacity"));
		Assert.False(Run.Logged("SendMessage kraj"));
		Assert.False(PlayerPrefs.HasKey("novac"));

		// novac1 290 plus zec's 30 reaches level 2, giving nivoo 2, nivniv(2) to avcen, jojoi 1,
		// and the level label.
		eagle = Hunt(Nest + " --object zec:Enemy@0,0,10+NewBehaviourScript62 --object avcen+NewBehaviourScript98 --set avcen=@avcen --set lovi=zec"
			+ " --pref novac1=290 --at 1:hold:Fire1:60 --frames 110");
		Assert.Equal(2, PlayerPrefs.GetInt("nivoo"));
		Logged("SendMessage nivniv(2) to avcen -> NewBehaviourScript98");
		Assert.Equal(1, eagle.jojoi);
		Assert.True(Run.Shown("Label \"LEVEL  2\""));
	}

	[Fact]
	public void J22_HitsLowerTheHealthBarAndFlashRed()
	{
		// poj comes at frame 2 while promena moves meta, 5 below, to layer 9; udari 3 follows at
		// frame 80.
		NewBehaviourScript23 health = (NewBehaviourScript23)Run.Start("NewBehaviourScript23 --with lov,Rigidbody,SphereCollider --set oro=+Animation"
			+ " --object meta@0,-5,0+BoxCollider,NewBehaviourScript8 --at 2:send:NewBehaviourScript23:poj --at 2:send:meta:promena"
			+ " --at 80:send:NewBehaviourScript23:udari:3 --frames 81").script;
		Assert.Equal(9, GameObject.Find("meta").layer);
		Logged("SendMessage udari(0.4) to NewBehaviourScript23"); // falling onto a layer 9 object costs 0.4
		// Once 0.4 and then 3 have been taken, health is 16.5 to 16.6.
		Assert.InRange(health.zivoti, 16.5f, 16.6f);
		Assert.True(Run.Shown("DrawTexture \"tex\" [139.1,54 212x14]"));
		Assert.True(Run.Shown("DrawTexture \"crvena\" [0,0 1280x720]"));
	}

	[Fact]
	public void J22_HealthAtZeroEndsTheEagle()
	{
		// udari 20 at frame 3 spawns the wreck raspad1 and switches the object off.
		Run.Start("NewBehaviourScript23 --with lov --at 3:send:NewBehaviourScript23:udari:20 --frames 3");
		Logged("Instantiate raspad1(Clone)", "SetActive NewBehaviourScript23 false");

		// In the sc55 variant, udari 6 leaves 13.9 to 14 and shows the red flash; at 20 the object
		// is destroyed.
		sc55 s = (sc55)Run.Start("sc55 --with lov1 --set oro=+Animation --at 2:send:sc55:poj --at 4:send:sc55:udari:6 --frames 5").script;
		Assert.InRange(s.zivoti, 13.9f, 14f);
		Assert.True(Run.Shown("DrawTexture \"crvena\""));
		Run.Start("sc55 --with lov1 --at 3:send:sc55:udari:20 --frames 3");
		Logged("Instantiate raspad1(Clone)", "Destroy sc55");
	}

	[Fact]
	public void J23_HudCountsBonesAndSkullsAndPausesToTheMenu()
	{
		// novac 250 plus bodovi 30 shows 280, and lobanja 4 plus one lob shows 5.
		Run.Start("spawnnormandi --object orao:avion+lov --pref novac=250 --pref lobanja=4 --at 2:send:spawnnormandi:bodovi:30"
			+ " --at 2:send:spawnnormandi:lob --frames 2");
		Assert.True(Run.Shown("Label \"280\""));
		Assert.True(Run.Shown("Label \"5\""));
		// The click at 1200,60 at frame 3 pauses the game and MENU follows at frame 5; rate is
		// saved as 1.
		Run.Start("spawnnormandi --object orao:avion+lov --frames 6 --at 3:click:1200,60 --at 5:click:MENU");
		Logged("click hits button \"MENU\"");
		Assert.Equal(1, PlayerPrefs.GetInt("rate"));
		// paused at 3, the MENU click takes the eagle away at 5 and the level loads a frame later
		Assert.Equal(new[] { 3, 5, 6 }, new[] { "timeScale 1E-06", "Destroy orao", "LoadLevel oro pocetak" }.Select(Run.FrameOf));
		Assert.Equal("[5] timeScale 1", Engine.log.Last(l => l.Contains("timeScale"))); // the menu runs at full time
	}

	[Fact]
	public void J23_PauseResumesAndTheCameraMarksPreyAhead()
	{
		// q at frame 2 pauses and PLAY at frame 4 resumes at timeScale 1.
		Run.Start("spawnnormandi1 --object orao+lov1 --frames 4 --at 2:key:q --at 4:click:PLAY");
		Assert.Equal(2, Run.FrameOf("timeScale 1E-06"));
		Assert.Equal("[4] timeScale 1", Engine.log.Last(l => l.Contains("timeScale")));
		// MENU at frame 4 also restores time, and the level loads at frame 5.
		Run.Start("spawnnormandi1 --object orao+lov1 --frames 5 --at 2:key:q --at 4:click:MENU");
		Assert.Equal("[4] timeScale 1", Engine.log.Last(l => l.Contains("timeScale")));
		Assert.Equal(5, Run.FrameOf("LoadLevel oro pocetak"));

		Run.Start("NewBehaviourScript15 --with Camera --object zec:Enemy@0,0,500 --object iza:Enemy@0,0,-500 --frames 1");
		Assert.Single(Engine.gui, l => l.StartsWith("DrawTexture \"tex\"")); // only the one ahead
		// novac1 1150 plus nov 100 reaches 1250 and sets marker 3. Time slows at frame 152 and
		// returns at 352: 200 frames, four seconds at the default step.
		Run.Start("NewBehaviourScript15 --with Camera --pref novac1=1150 --at 2:send:NewBehaviourScript15:nov:100 --frames 353");
		Assert.Equal(3, PlayerPrefs.GetInt("marker"));
		Assert.Equal(152, Run.FrameOf("timeScale 0.001"));
		Assert.Equal("[352] timeScale 1", Engine.log.Last(l => l.Contains("timeScale")));
	}

	[Fact]
	public void J26_EagletsEatAndTheLevelIsWonAtTheNest()
	{
		// At --dt 0.1, klopa at frames 2 and 3 makes mali eat and hides koske. orlic at frame 100
		// wins the level, and it loads at 250, 150 frames or 15 seconds later.
		Run.Start("NewBehaviourScript66 --with AudioSource --object orao:avion+lov --object mali+Animation,NewBehaviourScript112"
			+ " --pref nivoo=4 --pref nivopobeda=0 --pref lobanja=3 --dt 0.1 --at 2:send:NewBehaviourScript66:klopa --at 3:send:mali:klopa:1"
			+ " --at 100:send:NewBehaviourScript66:orlic --frames 250");
		Logged("Animation mali CrossFade jede", "SetActive koske false");
		Assert.Equal(250, Run.FrameOf("LoadLevel oro pocetak"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivopobeda"));
		// lobanja goes from 3 to 13, nivopobeda becomes 1, and nivoo is deleted.
		Assert.Equal(13, PlayerPrefs.GetInt("lobanja"));
		Assert.False(PlayerPrefs.HasKey("nivoo"));
	}

	[Fact]
	public void J26_EagleBackAtTheNestFeedsItAndPastLevel37WinsTheLevel()
	{
		// novac1 50000 lifts nivoo to 39, past 37. The loaded eagle (avy=1, jed=4) reaches the
		// nest at z 100, feeds hrana(4) and klopa(1), and is destroyed while mali is removed.
		Hunt("--object gnezdo:gnezdo@0,0,100+AudioSource,NewBehaviourScript66 --object mali+Animation,NewBehaviourScript112 --set orlic=@mali"
			+ " --pref novac1=50000 --set avy=1 --set jed=4 --set lovi=zec --frames 115");
		Assert.Equal(39, PlayerPrefs.GetInt("nivoo"));
		Logged("SendMessage hrana(4) to orao -> NewBehaviourScript23", "SendMessage klopa(1) to mali -> NewBehaviourScript112",
			"SendMessage klopa to gnezdo -> NewBehaviourScript66", "SendMessage orlic to gnezdo -> NewBehaviourScript66", "Destroy orao");
		Assert.Null(GameObject.Find("mali"));
	}

	/// <summary>Runs the companion's scene, hunting from frame 2; the scene's companion starts hunting and its model carries the animations.</summary>
	static Host Companion(string more)
	{
		// The companion starts at z -20 with zec at z 60, and napad at frame 2 sets it hunting.
		Host h = Run.Build("pratilac --with pratnja --object orao:avion+NewBehaviourScript22,NewBehaviourScript23,lov --object prat@0,0,-20"
			+ " --object gnezdo:gnezdo@0,0,300+AudioSource,NewBehaviourScript66 --object zec:Enemy@0,0,60+NewBehaviourScript62 --object spawn+spawnnormandi"
			+ " --object Planeslike+MeshRenderer,NewBehaviourScript73 --set orao=@orao --set prat=@prat --set gnezdo=@gnezdo --set prati=+Animation"
			+ " --set slicice=@Planeslike --set lovi=mis,zec --pref pozicijaz=-5000.5 --at 2:send:pratilac:napad --frames 40" + more);
		pratnja idle = h.main.GetComponent<pratnja>();
		idle.enabled = false;
		idle.oro = h.main.GetComponent<pratilac>().prati;
		return h.Run();
	}

	[Fact]
	public void J27_CompanionCatchesPreyTakesItHomeAndFollowsAgain()
	{
		// zec is entry 1 of lovi=mis,zec, so its catch goes to hranabr1. It pays 50 and sends
		// hrana(2), and after the delivery pratilac is off and pratnja is on again.
		Host h = Companion("");
		Logged("SendMessage kraj to zec -> NewBehaviourScript62");
		Assert.Equal(50, PlayerPrefs.GetInt("novac1"));
		Assert.Equal(1, PlayerPrefs.GetInt("hranabr1"));
		Logged("SendMessage bodovi(50) to spawn -> spawnnormandi", "SendMessage teksture(1) to Planeslike -> NewBehaviourScript73",
			"SendMessage hrana(2) to orao -> NewBehaviourScript23", "SendMessage klopa to gnezdo -> NewBehaviourScript66");
		Assert.False(h.script.enabled);
		Assert.True(h.main.GetComponent<pratnja>().enabled);

		// Two prey within reach in one frame: it takes one home.
		Companion(" --object mis:Enemy@0,0,60+NewBehaviourScript62");
		// Only one bodovi and one hrana message are logged.
		Assert.Single(Run.Lines("SendMessage bodovi("));
		Assert.Single(Run.Lines("SendMessage hrana("));

		// With novac1 400, the click at 470,590 at frame 2 buys the companion drug: pratnjaa is
		// sent, pratnja goes off, and pratilac comes on.
		Run.Start("NewBehaviourScript23 --with lov --object drug+pratilac,pratnja --set oroprat=@drug --pref novac1=400 --frames 2"
			+ " --at 2:click:470,590");
		Logged("SendMessage pratnjaa to drug -> pratnja");
		Assert.False(GameObject.Find("drug").GetComponent<pratnja>().enabled);
		Assert.True(GameObject.Find("drug").GetComponent<pratilac>().enabled);
	}

	[Fact]
	public void J28_CloudsChargeTheEagleAndItsLightningClearsEnemiesNearby()
	{
		// oblak at z 50 charges the eagle. The touch at 100,100, held five frames from frame 20,
		// fires the lightning.
		Host h = Run.Build("NewBehaviourScript125 --object joikoi+GUITexture,Joystick,NewBehaviourScript114 --object oblak:Enemy@0,0,50+NewBehaviourScript124"
			+ " --object orao:avion --object vuk:Enemy@0,0,1500+NewBehaviourScript62 --object dalek:Enemy@0,0,2500+NewBehaviourScript62"
			+ " --set joi=@joikoi --set pucka1=@joikoi --set ele=+MeshRenderer --set munja=+NewBehaviourScript123,ParticleSystem"
			+ " --at 20:touch:100,100:1:5 --frames 370");
		Renderer glow = ((NewBehaviourScript125)h.script).ele.GetComponent<Renderer>();
		// The glow gets a material named elek before any frame runs, and the charge check reads
		// that material's colour.
		glow.sharedMaterials = new[] { new Material { name = "elek" } };
		Run.Steps(h, 10);
		Assert.Equal(0.2f, glow.materials[0].color.a, 3); // one charge shows on the eagle's glow
		h.Run();
		Logged("SendMessage kraj to oblak -> NewBehaviourScript124");
		// The strike comes at frame 21. vuk at 1500 is destroyed and dalek at 2500 survives, so
		// the reach lies between those distances.
		Assert.Equal(21, Run.FrameOf("Instantiate munja(Clone)"));
		Logged("SendMessage prom1 to joikoi", "Destroy vuk");
		Assert.NotNull(GameObject.Find("dalek"));
		// 7 s is 350 frames at 0.02 s, and 21 + 350 = 371.
		Assert.InRange(Run.FrameOf("Destroy munja(Clone)"), 370, 372); // 7 s after it struck
	}

	[Fact]
	public void J29_RocketsLeaveThePylonsOneByOneAndHitArmyPlanes()
	{
		// The four pylons stand at x ±2 and ±4. raketaa(2) at frame 2 loads two rockets, and the
		// touch is held for 150 frames from frame 5.
		Run.Start("rocket --object joikoi+GUITexture,Joystick,NewBehaviourScript114 --object p0@-2,0,0 --object p1@2,0,0 --object p2@-4,0,0"
			+ " --object p3@4,0,0 --set raketa=@p0 --set raketa1=@p1 --set raketa2=@p2 --set raketa3=@p3 --set joi=@joikoi --set pucka1=@joikoi"
			+ " --at 2:send:rocket:raketaa:2 --at 5:touch:100,100:1:150 --frames 100");
		// The third word of each "SetActive p…" line is the pylon name: p3 leaves first, then p2.
		Assert.Equal(new[] { "p3", "p2" }, Run.Lines("SetActive p").Select(l => l.Split(' ')[2]).ToArray());
		Assert.Equal(2, Run.Lines("Instantiate raket(Clone)").Length);
		Assert.Equal(30, Run.FrameOf("SendMessage prom1 to joikoi"));

		// mask=1 holds only layer 0. The hit on avion, 2000 ahead, raises avionkraj from 4 to 5
		// and informs avioncent and orao.
		Run.Start("NewBehaviourScript101 --set mask=1 --object avion:ava@0,0,2000+SphereCollider,NewBehaviourScript96 --object ciljavio:ciljavio"
			+ " --object avioncent:avioncent+NewBehaviourScript98 --object orao:avion+lov --pref avionkraj=4 --frames 30");
		Logged("SendMessage kraja to avion -> NewBehaviourScript96");
		Assert.Equal(5, PlayerPrefs.GetInt("avionkraj"));
		Logged("SendMessage avio to avioncent -> NewBehaviourScript98", "SendMessage krajaviii to orao -> lov");
	}

	[Fact]
	public void J32_ArmyDrillAtLevel5SpawnsPlanesUntilStopped()
	{
		// --seed 3 fixes the random draws and --dt 0.5 makes each frame half a second; stop is
		// clicked at frame 45.
		Run.Start("NewBehaviourScript98 --pref nivoo=5 --seed 3 --dt 0.5 --object ciljavio:ciljavio --object avioncent:avioncent"
			+ " --object plane:ava@0,90000,0+NewBehaviourScript96 --set avion=@plane --frames 45 --at 45:click:stop");
		Logged("Instantiate plane(Clone)");
		// Integer half of level 5 is 2.
		Assert.Equal(2, Run.Lines("Instantiate lobanja(Clone)").Length); // skulls up to half the level
		Assert.Equal(41, Run.FrameOf("timeScale 0.0001"));
		Assert.Equal(1, PlayerPrefs.GetInt("stopavio"));
		Logged("SendMessage krajc to plane(Clone) -> NewBehaviourScript96");
		// Once the drill stops, no object tagged ava remains.
		Assert.Empty(GameObject.FindGameObjectsWithTag("ava"));
	}

	[Fact]
	public void J32_RocketPickupsShowFromLevel5AndLeaveWhenTheDrillStops()
	{
		// novac1 1800 and nivoo 4 make the pickup take the name raketa and the tag Enemy.
		NewBehaviourScript110 pickup = (NewBehaviourScript110)Run.Start("NewBehaviourScript110 --object centar:centar --object orao+lov --set orao=@orao"
			+ " --pref novac1=1800 --pref nivoo=4 --frames 2").script;
		Assert.Equal("raketa", pickup.name);
		Assert.Equal("Enemy", pickup.tag);
		// nivoo 3 destroys the pickup, and nivoo 6 with stopavio 1 destroys it too.
		Run.Start("NewBehaviourScript110 --object centar:centar --pref nivoo=3 --frames 1");
		Logged("Destroy raketa");
		Run.Start("NewBehaviourScript110 --object centar:centar --pref nivoo=6 --pref stopavio=1 --frames 1");
		Logged("Destroy raketa");
	}
}
