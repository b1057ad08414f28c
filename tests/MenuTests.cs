// Issue 2's jobs: compile-only scripts, startup, menus and screens (J00-J12).
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test drives a scene script through Run.Start or Run.Build and then reads the static
/// Engine.log, Engine.gui and PlayerPrefs that the run left behind. Because that state is shared,
/// the assembly turns off test parallelization.
/// </summary>
public class MenuTests
{
	[Fact]
	public void J00_CompileOnlyScriptsRunWithoutFault()
	{
		// Each listed script runs for two frames. The loop stops at the first script whose log
		// holds a line containing "Exception", so later scripts are not reached after a failure.
		foreach (string s in new[] { "NewBehaviourScript5", "NewBehaviourScript13", "NewBehaviourScript24", "NewBehaviourScript37",
			"NewBehaviourScript48", "NewBehaviourScript53", "NewBehaviourScript72", "NewBehaviourScript77", "NewBehaviourScript79",
			"NewBehaviourScript87", "NewBehaviourScript95", "NewBehaviourScript103" })
		{
			Run.Start(s + " --frames 2");
			Assert.DoesNotContain(Engine.log, l => l.Contains("Exception"));
		}
	}

	[Fact]
	public void J01_SplashWithoutInternetGoesToSettingsAndKeepsTheBootObject()
	{
		// The boot object carries four components at once, and novac=5 is preset. The 160 frames
		// leave room past the expected load near frame 150.
		Run.Start("NewBehaviourScript78 --object boot+NewBehaviourScript11,gnezstaro,nezima,NewBehaviourScript94 --pref novac=5 --frames 160");
		Assert.Equal(0, PlayerPrefs.GetInt("internet"));
		// FrameOf parses the number inside the leading brackets of the first matching log line and
		// returns -1 when nothing matches, so a missing load fails the range check.
		int load = Run.FrameOf("LoadLevel setings");
		Assert.InRange(load, 145, 155); // about 3 s at 0.02 s a frame
		Assert.NotNull(GameObject.Find("boot")); // DontDestroyOnLoad, and no money to pass 94's check
		Assert.Equal("Horld!", GameObject.Find("boot").GetComponent<NewBehaviourScript11>().gg);
		Assert.Equal(3, PlayerPrefs.GetInt("gnezdasce"));
		Assert.Equal(3, PlayerPrefs.GetInt("gnegne"));
		Assert.Equal(1, PlayerPrefs.GetInt("zima"));
	}

	[Fact]
	public void J01_OldNestIsGivenOnlyOnce()
	{
		// With gnegne already 3, gnezstaro writes no gnezdasce key. In the test above it wrote
		// gnezdasce and gnegne as 3, so the gnegne value is what keeps a second run from giving
		// the nest again.
		Run.Start("gnezstaro --pref novac=5 --pref gnegne=3 --frames 1");
		Assert.False(PlayerPrefs.HasKey("gnezdasce"));
	}

	[Fact]
	public void J02_WhatsNewShowsItsTextThenLoadsSettingsAfterNineSeconds()
	{
		Run.Start("NewBehaviourScript7 --frames 455");
		// Frame 451 at 0.02 s a frame is about 9 s. Running 455 frames leaves time for a second
		// load to appear, and the count below must still be one.
		Assert.Equal(451, Run.FrameOf("LoadLevel setings"));
		Assert.True(Engine.log.Count(l => l.Contains("LoadLevel")) == 1);
	}

	[Fact]
	public void J03_SettingsWriteTiltAndGoOn()
	{
		// A click target is either a button label or an x,y screen point. Here touch is clicked on
		// frame 2, the point on frame 3 and NEXT on frame 4.
		Run.Start("setings --frames 4 --at 2:click:touch --at 3:click:640,117 --at 4:click:NEXT");
		Assert.Equal(1, PlayerPrefs.GetInt("tilt"));
		Assert.Single(Run.Lines("PlayerPrefs inverse")); // two buttons on one spot: one click flips once
		Assert.True(Run.Logged("LoadLevel oro pocetak"));
		// The touch button turned an unset tilt into 1. Starting from tilt=1, the tilt button
		// gives 0.
		Run.Start("setings --frames 2 --at 2:click:tilt --pref tilt=1");
		Assert.Equal(0, PlayerPrefs.GetInt("tilt"));
	}

	[Fact]
	public void J04_RegionSelectLoadsTheRegionMenuAfterTwoSeconds()
	{
		// The click on frame 2 stores regija 5, and the load comes 100 frames later, which is 2 s
		// at 0.02 s a frame.
		Run.Start("NewBehaviourScript40 --frames 105 --at 2:click:Normandy");
		Assert.Equal(5, PlayerPrefs.GetInt("regija"));
		Assert.Equal(102, Run.FrameOf("LoadLevel pocetak3"));
	}

	[Fact]
	public void J05_LevelMenusShowGoldAndLevelAndStartTheMission()
	{
		Run.Start("pocetak --pref nivo=6 --pref nivo1=6 --pref zlato=2 --frames 1");
		Assert.Equal(2, Engine.gui.Count(l => l.StartsWith("DrawTexture \"zlato\"")));
		Assert.True(Run.Shown("Label \"Level 6\""));
		// Each row is the menu scene, the level pref it reads and the mission play must load.
		// pocetak1 is given level 7 and the others 3, all below the 16 used in the loop below.
		foreach (string[] c in new[] { new[] { "pocetak", "nivo", "mitraljez" }, new[] { "pocetak1", "nivo2", "pustinjatenk" },
			new[] { "pocetak2", "nivo3", "stalingrad1" }, new[] { "pocetak3", "nivo4", "normandi" }, new[] { "pocetak4", "nivo5", "pacificavion" } })
		{
			Run.Start(c[0] + " --pref " + c[1] + "=" + (c[0] == "pocetak1" ? 7 : 3) + " --frames 2 --at 2:click:play");
			Assert.True(Run.Logged("LoadLevel " + c[2]), c[0]);
		}
		// Past level 15 a mission of the menu's own campaign, at random.
		foreach (string[] c in new[] { new[] { "pocetak2", "nivo3", "stalingrad" }, new[] { "pocetak3", "nivo4", "normand" } })
		{
			// At level 16 only the prefix of the loaded scene is checked, because the mission is
			// chosen at random among those sharing it.
			Run.Start(c[0] + " --pref " + c[1] + "=16 --frames 2 --at 2:click:play");
			Assert.StartsWith(c[2], Application.loadedLevelName);
		}
	}

	[Fact]
	public void J05_MinusStepsBackALevel()
	{
		// Clicking the "-" button lowers nivo2 by one, from 4 to 3.
		Run.Start("pocetak1 --pref nivo2=4 --frames 2 --at 2:click:-");
		Assert.Equal(3, PlayerPrefs.GetInt("nivo2"));
	}

	[Fact]
	public void J06_StoryAndBriefingsAreTypedOutLetterByLetter()
	{
		// The story script gets its own AudioSource, and two briefing objects each get a typer
		// component and an AudioSource. After 120 frames each shown text must still be a short
		// prefix of its full text.
		Host h = Run.Start("NewBehaviourScript45 --with AudioSource --object brief+kucanje,AudioSource --object brief1+kucanje1,AudioSource"
			+ " --pref nivo=2 --pref nivo2=1 --frames 120");
		string story = ((NewBehaviourScript45)h.script).gg;
		Assert.InRange(story.Length, 3, 40);
		// The argument order means prica must start with gg, so the shown text is the beginning of
		// the full story.
		Assert.StartsWith(story, ((NewBehaviourScript45)h.script).prica);
		kucanje k = GameObject.Find("brief").GetComponent<kucanje>();
		Assert.StartsWith(" Urgent", k.prica);
		Assert.StartsWith(k.gg, k.prica);
		Assert.InRange(k.gg.Length, 3, 40);
		Assert.False(string.IsNullOrEmpty(GameObject.Find("brief1").GetComponent<kucanje1>().gg));
	}

	[Fact]
	public void J06_FailedMissionAsksToRepeat()
	{
		Host h = Run.Start("kucanje --with AudioSource --pref uspeh=2 --pref nivo=3 --frames 2");
		// The text ends in a trailing space after the exclamation marks, and the assertion matches
		// that exactly.
		Assert.EndsWith("Repeat mission!!! ", ((kucanje)h.script).gg);
	}

	[Fact]
	public void J07_RatingPromptGivesFiveSkullsForYes()
	{
		// The run is given this folder through --www, holding one file at the path
		// play.google.com/store/apps/details.
		string dir = Path.Combine(Path.GetTempPath(), "www-rate");
		Directory.CreateDirectory(Path.Combine(dir, "play.google.com", "store", "apps"));
		File.WriteAllText(Path.Combine(dir, "play.google.com", "store", "apps", "details"), "page");
		// The @ values put the created meni and cam objects into the script fields of the same
		// names, and yes is clicked on frame 3.
		Run.Start("rate --www " + dir + " --object meni --object cam --set meni=@meni --set cam=@cam --pref pojav=3 --frames 3 --at 3:click:yes");
		Assert.Equal(2, PlayerPrefs.GetInt("rating"));
		Assert.Equal(5, PlayerPrefs.GetInt("lobanja"));
		Assert.True(Run.Logged("OpenURL"));
		Assert.True(GameObject.Find("meni").activeSelf);
		// A second run without --www, without those objects and without a click draws no Window at
		// all.
		Run.Start("rate --pref pojav=3 --frames 3");
		Assert.False(Run.Shown("Window"));
	}

	[Fact]
	public void J08_NestShopSellsForSkullsOrOpensThePurchaseWindow()
	{
		// Two clicks on the same point take lobanja from 10 to 4 and set both gnezdasce1 and
		// gnezdasce to 1.
		Run.Start("nest --pref lobanja=10 --frames 3 --at 2:click:900,150 --at 3:click:900,150");
		Assert.Equal(4, PlayerPrefs.GetInt("lobanja"));
		Assert.Equal(1, PlayerPrefs.GetInt("gnezdasce1"));
		Assert.Equal(1, PlayerPrefs.GetInt("gnezdasce"));
		// kupi starts inactive through --off. With only 5 skulls, the click hides the shop's own
		// object and switches kupi on.
		Host h = Run.Start("nest --object kupi --off kupi --set kupi=@kupi --pref lobanja=5 --frames 2 --at 2:click:300,450");
		Assert.False(h.main.activeSelf);
		Assert.True(h.main.GetComponent<nest>().kupi.activeSelf);
		// Build does not run frames, so b.Run is called by hand. gnezdotex=2 selects index 2 of
		// both texture arrays for the two materials.
		Host b = Run.Build("bojagnezdo --pref gnezdotex=2");
		b.Run();
		bojagnezdo nest = (bojagnezdo)b.script;
		Assert.Same(nest.tex[2], nest.mat.mainTexture);
		Assert.Same(nest.tex1[2], nest.mat1.mainTexture);
	}

	[Fact]
	public void J09_MapWindowLoadsTheChosenMap()
	{
		Host h = Run.Start("NewBehaviourScript92 --frames 3 --at 2:click:300,150");
		Assert.Equal(1, ((NewBehaviourScript92)h.script).d);
		// The click is on frame 2, and the load is logged on frame 3, one frame later.
		Assert.Equal(3, Run.FrameOf("LoadLevel"));
	}

	[Fact]
	public void J10_PlayerNameIsTypedAndSaved()
	{
		// A on frame 2 and n on frame 3 are appended to the starting name guest, giving guestAn.
		Run.Start("imee --frames 3 --at 2:key:A --at 3:key:n");
		Assert.Equal("guestAn", PlayerPrefs.GetString("ime"));
		Run.Start("imee --pref ime=Ana --frames 1");
		Assert.True(Run.Shown("TextArea \"Ana\""));
	}

	[Fact]
	public void J11_WindowScrollViewAndButtonSamples()
	{
		Run.Start("window --frames 2 --at 2:click:30,40");
		Assert.True(Run.Logged("Debug.Log Got a click"));
		Run.Start("NewBehaviourScript68 --frames 2 --at 2:click:105,305");
		Assert.True(Run.Logged("click hits button \"Top-left\""));
		// Two clicks on drvo remove both tree objects passed in through @ and leave drvec3 active.
		Host h = Run.Start("NewBehaviourScript61 --object d1 --object d2 --set drvec1=@d1 --set drvec2=@d2 --frames 4 --at 2:click:drvo --at 3:click:drvo");
		Assert.Null(GameObject.Find("d1"));
		Assert.Null(GameObject.Find("d2"));
		Assert.True(((NewBehaviourScript61)h.script).drvec3.activeSelf);
	}

	[Fact]
	public void J12_DragonPromptPausesThenStopsTheInvasion()
	{
		Run.Start("NewBehaviourScript130 --object plane:ava+NewBehaviourScript67 --frames 503 --at 503:click:stop");
		// Frame 501 is about 10 s at 0.02 s a frame, when the game is slowed to a time scale of
		// 0.001. The stop click comes two frames later.
		Assert.Equal(501, Run.FrameOf("timeScale 0.001"));
		Assert.Equal(1, PlayerPrefs.GetInt("zmaj"));
		Assert.Equal(1, PlayerPrefs.GetInt("zmajceki"));
		Assert.True(Run.Logged("SendMessage krajc to plane"));
		Assert.Null(GameObject.Find("NewBehaviourScript130"));
		// With zmajceki=1 preset, the prompt object is gone within two frames.
		Run.Start("NewBehaviourScript130 --pref zmajceki=1 --frames 2");
		Assert.Null(GameObject.Find("NewBehaviourScript130"));
	}
}
