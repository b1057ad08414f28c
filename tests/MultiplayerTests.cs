// J55 multiplayer lobby, J56 multiplayer match, J57 multiplayer rocket hit, on the in-process network stand-in.
using System.Linq;
using UnityEngine;
using Xunit;

public class MultiplayerTests
{
	/// <summary>
	/// The lobby script is used as the started scene here, and later tests attach it as a component
	/// of a lobby object.
	/// </summary>
	const string Lobby = "ConnectGuiMasterServerglavni";

	[Fact]
	public void J55_HostGameRegistersTheRankedNameAndLoadsTheMap()
	{
		// With rank=5 the registered game name is 16Ana. mapica=1 selects map1 from the three
		// names given in level.
		Run.Start(Lobby + " --frames 5 --pref rank=5 --pref ime=Ana --pref ime1=Ana --pref mapica=1"
			+ " --set level=map0,map1,map2 --at \"2:click:Host Game\"");
		Assert.Equal(1, PlayerPrefs.GetInt("multip"));
		Assert.True(Run.Logged("Network.InitializeServer 2 players"));
		Assert.True(Run.Logged("MasterServer.RegisterHost You must change this \"Ana game\" \"16Ana\""));
		Assert.True(Run.Logged("RPC LoadLevel(map1, 1) AllBuffered"));
		Assert.Equal("map1", Application.loadedLevelName);
		// The loaded-level message arrives on frame 4, two frames after the Host Game click.
		Assert.Equal(4, Run.FrameOf("SendMessage OnNetworkLoadedLevel"));
		Assert.True(Network.isServer);
		// The lobby object outlives the map load and no longer draws its Host Game button once
		// hosting.
		Assert.NotNull(GameObject.Find(Lobby));
		Assert.False(Run.Shown("Host Game"));
	}

	[Fact]
	public void LobbyListsOnlyHostsWithTheRankPrefixAndConnectsAsClient()
	{
		// Bob has no number prefix and Cid is marked full, so two Connect buttons remain.
		// Connect#2 picks the second one, 27Dan.
		Host host = Run.Build(Lobby + " --frames 2 --host 16Ana --host Bob --host 20Cid:2 --host 27Dan --at 3:click:Connect#2");
		// One step draws the list before the click planned for frame 3.
		host.Step();
		Assert.True(Run.Shown("Window 1 \"Server List\""));
		Assert.True(Run.Shown("Label \"Ana\""));
		Assert.False(Run.Shown("Label \"Cid\"")); // a full game is not offered
		Assert.Equal(2, Engine.gui.Count(l => l.Contains("Button \"Connect\"")));
		host.Run();
		Assert.True(Run.Logged("Network.Connect  \"27Dan\""));
		Assert.True(Network.isClient);
		// Joining 27Dan stores protivnik as 17, along with avion and multip as 1.
		Assert.Equal(17, PlayerPrefs.GetInt("protivnik"));
		Assert.Equal(1, PlayerPrefs.GetInt("avion"));
		Assert.Equal(1, PlayerPrefs.GetInt("multip"));
	}

	[Fact]
	public void LobbyAsksForHostsAtOnceAndEveryTenSecondsUntilItHosts()
	{
		Run.Start(Lobby + " --frames 1100");
		// Requests come on frames 1, 501 and 1001, which is every 500 frames, or 10 s at 0.02 s a
		// frame. The frame is parsed from the bracket prefix, as FrameOf does.
		Assert.Equal(new[] { 1, 501, 1001 }, Run.Lines("MasterServer.RequestHostList").Select(l => int.Parse(l.Substring(1, l.IndexOf(']') - 1))));
		// After hosting on frame 2, only the first request is made in 600 frames.
		Run.Start(Lobby + " --frames 600 --set level=map0 --at \"2:click:Host Game\"");
		Assert.Single(Run.Lines("MasterServer.RequestHostList"));
	}

	[Fact]
	public void J56_ThreeCatchesWinTheMatchWithBonesAndReturnToTheMenu()
	{
		// With bblov=3 preset, 20 steps are enough to show the win texture and +1000. The full 500
		// frames then pay novac and novac1 and return to the menu.
		Host host = Run.Build("lov --with NetworkView,udarmul --set bblov=3 --frames 500");
		for (int i = 0; i < 20; i++) host.Step();
		Assert.True(Run.Shown("DrawTexture \"vic\""));
		Assert.True(Run.Shown("Label \"+1000\""));
		Assert.Equal(1, PlayerPrefs.GetInt("viktorija"));
		host.Run();
		Assert.Equal(1000, PlayerPrefs.GetInt("novac"));
		Assert.Equal(1000, PlayerPrefs.GetInt("novac1"));
		Assert.Equal("oro pocetak", Application.loadedLevelName);

		// A skull came with win 21 and moved the saved mark to 30: win 22 brings none.
		host = Run.Start("lov --with NetworkView,udarmul --set bblov=3 --pref viktorija=21 --pref viktorija10=30 --frames 40");
		// viktorija10=30 is the saved mark, so the win count rises to 22 but lobanja stays 0.
		Assert.Equal(22, PlayerPrefs.GetInt("viktorija"));
		Assert.Equal(0, PlayerPrefs.GetInt("lobanja"));
	}

	[Fact]
	public void WaitingAloneOffersQuitOnlyAfterItsWait()
	{
		// Only a click on frame 1999 is tried, and the range check pins the hit to that exact
		// frame.
		Run.Start("ceka --frames 2000 --at 1999:click:QUIT");
		Assert.InRange(Run.FrameOf("click hits button \"QUIT\""), 1999, 1999);
		Assert.Equal("oro pocetak", Application.loadedLevelName);
		// Once connected, the rival's eagle comes in and with two eagles the match starts at full speed.
		Run.Start("ceka --object lobby+" + Lobby + " --object me:avion --set prot=@me --host 16Ana --at 3:click:Connect --frames 250");
		Assert.True(Run.Logged("Instantiate me(Clone)"));
		Assert.Equal(1f, Time.timeScale);
		// The game runs at full speed again exactly 200 frames after the rival's eagle is created.
		Assert.Equal(Run.FrameOf("Instantiate me(Clone)") + 200, Run.FrameOf("timeScale 1")); // 0.0004 s at a time scale of 0.0001
		Assert.False(Run.Shown("QUIT"));
	}

	[Fact]
	public void LosingFocusLeavesTheMatch()
	{
		// On frame 5 the focus object is sent OnApplicationFocus with 0, which disconnects the
		// match and loads the menu.
		Run.Start("focus --object lobby+" + Lobby + " --host 16Ana --at 3:click:Connect --at 5:send:focus:OnApplicationFocus:0 --frames 6");
		Assert.True(Run.Logged("Network.Disconnect"));
		Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
		Assert.Equal("oro pocetak", Application.loadedLevelName);
	}

	[Fact]
	public void TimeUpInMultiplayerGivesTheRivalTheWin()
	{
		// Within 450 frames, which is 9 s at 0.02 s a frame, time runs out and the rival's udarmul
		// is sent pobeda. The local viktorija is still set to 1.
		Run.Start("NewBehaviourScript54 --with NetworkView --pref multip=1 --object rival:avion+NetworkView,udarmul,lov --frames 450");
		Assert.True(Run.Logged("SendMessage pobeda to rival -> udarmul"));
		Assert.Equal(1, PlayerPrefs.GetInt("viktorija"));
		Assert.Equal("oro pocetak", Application.loadedLevelName);
	}

	[Fact]
	public void RemoteEagleGetsNoControlsAndOwnEagleTakesTheCamera()
	{
		const string eagle = "networkVie --with NetworkView,lov,okret1,okrettopa,povecanje2,NewBehaviourScript22,biranjeokr1 --frames 1";
		// --remote gives the eagle a view it does not own, so its lov and biranjeokr1 control
		// components end up disabled.
		Host host = Run.Start(eagle + " --remote networkVie");
		Assert.False(host.main.GetComponent<lov>().enabled);
		Assert.False(host.main.GetComponent<biranjeokr1>().enabled);
		// nam=orao sets the start of the object's name. The name goes out in a buffered forward
		// RPC, and the camera's SmoothFollow1 is made to follow poz.
		host = Run.Start("networkVie --with NetworkView --object Camera+Camera,SmoothFollow1,cameravr --object f:follow --set nam=orao --frames 1");
		Assert.StartsWith("orao", host.main.name);
		Assert.True(Run.Logged("RPC forward(" + host.main.name + ") OthersBuffered"));
		Assert.Same(((networkVie)host.script).poz, GameObject.Find("Camera").GetComponent<SmoothFollow1>().target);
	}

	[Fact]
	public void J57_RocketHitOnAPlayerPaysAndSendsTheDamageRpc()
	{
		// An amerika target with a network view, 20 units ahead, pays 110 parice. It receives the
		// NPDamage RPC with 101.1 and its own name, and the rocket object is removed.
		Run.Start("gr1 --with NetworkView --object enemy:amerika@0,0,20+SphereCollider,NetworkView --object scor --object obaves --frames 3");
		Assert.Equal(110, PlayerPrefs.GetInt("parice"));
		Assert.True(Run.Logged("RPC NPDamage(AllocatedID: "));
		Assert.True(Run.Logged("101.1, enemy) AllBuffered on gr1"));
		Assert.Null(GameObject.Find("gr1"));
	}

	[Fact]
	public void RocketMarksWallsDamagesNamedPlayersAndSplashesWater()
	{
		// A wall 30 units ahead gets a bulletMark clone parented to it, carrying the METAL hit
		// type. No parice are paid.
		Run.Start("gr1 --with NetworkView --object wall@0,0,30+BoxCollider --set bulletMark=+BulletMarks --set hitType=METAL --frames 15");
		BulletMarks mark = GameObject.Find("bulletMark(Clone)").GetComponent<BulletMarks>();
		Assert.Same(GameObject.Find("wall").transform, mark.transform.parent);
		Assert.Equal(HitType.METAL, mark.hitType);
		Assert.Equal(0, PlayerPrefs.GetInt("parice"));
		// A srbija target named foe is sent OnDamager(101.1) directly as a message.
		Run.Start("gr1 --with NetworkView --object foe:srbija@0,0,20+SphereCollider,NetworkView --object scor --object obaves --frames 2");
		Assert.True(Run.Logged("SendMessage OnDamager(101.1) to foe"));
		// Hitting voda creates the water splash and logs nothing containing eksploz.
		Run.Start("gr1 --with NetworkView --object voda@0,0,30+BoxCollider --frames 2");
		Assert.True(Run.Logged("Instantiate vodoskok(Clone)"));
		Assert.False(Run.Logged("eksploz"));
	}
}
