// J13 pack shop and purchase window, J14 startup ad gate, J15 play-services connect, J16 cross-promo billboard.
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Returns every saved key in sorted order, so a test can compare the exact set of keys left
	/// behind.
	/// </summary>
	static string[] PrefKeys() { return PlayerPrefs.All().Select(kv => kv.Key).OrderBy(k => k).ToArray(); }

	[Fact]
	public void J13_BigPackOpensItsPurchaseWindowAndBillingRefuses()
	{
		// Shop.kupi writes the Store into a field of the Shop object's component. The kupiti
		// message comes on frame 2, the Big pack click on frame 3 and Purchase on frame 4.
		Host host = Run.Build("kupiovin --object Shop+kupiafr --set kupm=@Shop --object Store+Billing --set Shop.kupi=@Store"
			+ " --at 2:send:kupiovin:kupiti --at \"3:click:Big pack\" --at 4:click:Purchase");
		// By frame 3, choosing the big pack has stored pack 2, forwarded kupiti to the Shop and
		// hidden this object, and the Shop shows the big pack's title and price.
		Run.Steps(host, 3);
		Assert.Equal(2, PlayerPrefs.GetInt("pack"));
		Assert.True(Run.Logged("SendMessage kupiti to Shop -> kupiafr"));
		Assert.False(host.main.activeSelf);
		Assert.True(Run.Shown("BIG PACK!!!") && Run.Shown("2.0 €"));
		// These two steps cover the Purchase click on frame 4 and one frame after it, when the
		// window is gone.
		Run.Steps(host, 2);
		Assert.True(Run.Logged("Billing: purchase of the big pack refused, unpaid"));
		Assert.False(Run.Shown("BIG PACK!!!"));
		// After the refused purchase, only pack, rate and rege remain as keys.
		Assert.Equal(new[] { "pack", "rate", "rege" }, PrefKeys());
	}

	[Theory]
	[InlineData(1, "SMALL PACK!!!", "1.1 €", "small pack")]
	[InlineData(3, "LARGE PACK!!!", "4.9 €", "large pack")]
	[InlineData(4, "EXTRA PACK!!!", "11.9 €", "extra pack")]
	public void EachPackShowsItsWindowAndAsksBillingForItself(int pack, string title, string price, string name)
	{
		// pack selects which window and which Billing request the kupiti message leads to. Exactly
		// one Window is drawn and exactly one purchase line is logged.
		Host host = Run.Build("kupiafr --pref pack=" + pack + " --object Store+Billing --set kupi=@Store"
			+ " --at 2:send:kupiafr:kupiti --at 3:click:Purchase");
		Run.Steps(host, 2);
		Assert.True(Run.Shown(title) && Run.Shown(price));
		Assert.Single(Engine.gui, l => l.StartsWith("Window"));
		host.Step();
		Assert.Single(Run.Lines("Billing: purchase of the"));
		Assert.True(Run.Logged("Billing: purchase of the " + name + " refused"));
	}

	[Fact]
	public void NotNowHidesThePurchaseWindowWithoutAskingBilling()
	{
		// Choosing not now hides the object without any Billing line, and leaves no rege key,
		// which J13 did leave after Purchase.
		Host host = Run.Start("kupiafr --frames 4 --pref pack=1 --object Store+Billing --set kupi=@Store"
			+ " --at 2:send:kupiafr:kupiti --at \"3:click:not now\"");
		Assert.False(host.main.activeSelf);
		Assert.False(Run.Logged("Billing:"));
		Assert.False(PlayerPrefs.HasKey("rege"));
	}

	[Fact]
	public void PackWindowWaitsForKupitiAndXClosesItWithoutAChoice()
	{
		// PACKS!!! is drawn only after kupiti arrives on frame 2. X on frame 3 hides the object
		// without storing pack or forwarding kupiti.
		Host host = Run.Build("NewBehaviourScript117 --object Shop+kupiafr --set kupm=@Shop --at 2:send:NewBehaviourScript117:kupiti --at 3:click:X");
		host.Step();
		Assert.False(Run.Shown("PACKS!!!"));
		host.Step();
		Assert.True(Run.Shown("PACKS!!!"));
		host.Step();
		Assert.False(host.main.activeSelf);
		Assert.False(PlayerPrefs.HasKey("pack"));
		Assert.False(Run.Logged("SendMessage kupiti to Shop"));
		Assert.EndsWith("true", Run.Lines("SetActive main").Last());
	}

	static Host AdGate()
	{
		// The ad component and both panels are passed in through @, and both panels start
		// inactive.
		return Run.Build("startad --object ad+Ads --set ad=@ad --object brodovi --set brodovi=@brodovi --object lobanja --set lobanja=@lobanja --off brodovi --off lobanja");
	}

	[Fact]
	public void J14_WithoutAPurchaseTheAdIsRequestedAndThePanelsShowAfter12s()
	{
		Host host = AdGate();
		// After 600 steps the ad was requested and the activity indicator started, but the panels
		// are still hidden. They appear on frame 603, just past 12 s at 0.02 s a frame.
		Run.Steps(host, 600);
		Assert.True(Run.Logged("SendMessage StartInterstitialAd(DontRequireReceiver) to ad -> Ads"));
		Assert.True(Run.Logged("Handheld.StartActivityIndicator"));
		Assert.False(Run.Logged("SetActive brodovi true"));
		Run.Steps(host, 5);
		Assert.Equal(603, Run.FrameOf("SetActive brodovi true"));
		Assert.Equal(603, Run.FrameOf("SetActive lobanja true"));
		Assert.Equal(603, Run.FrameOf("Handheld.StopActivityIndicator"));
	}

	[Fact]
	public void APurchaseShowsThePanelsAtOnceWithNoAd()
	{
		Host host = AdGate();
		// The key is set before the first step, so the gate sees the purchase on its first frames.
		PlayerPrefs.SetInt("veliko", 1); // paid: only the tests may set a purchase key, the start refuses it
		Run.Steps(host, 2);
		Assert.Equal(2, Run.FrameOf("SetActive brodovi true"));
		Assert.Equal(2, Run.FrameOf("SetActive lobanja true"));
		Assert.False(Run.Logged("StartInterstitialAd"));
		Assert.False(Run.Logged("Handheld.StartActivityIndicator"));
	}

	[Fact]
	public void J15_ConnectEndsInPlayerDisconected()
	{
		// The Connect click sends ConnectToPlaySertivce to SignIn, and the run ends with the
		// disconnect event and never a connected one.
		Run.Start("JSUseExample --frames 2 --with SignIn --at 2:click:Connect");
		Assert.True(Run.Logged("SendMessage ConnectToPlaySertivce to JSUseExample -> SignIn"));
		Assert.True(Run.Logged("Debug.Log Player Disconected Event received"));
		Assert.False(Run.Logged("Player Connected"));
	}

	// The billboard at the origin, the camera and the eagle far off; the test brings the eagle near after its downloads.
	static Host Billboard(string more)
	{
		// The camera is 2000 units and the eagle 1000 units from the billboard at the origin. The
		// five steps leave the game running with no prompt.
		Host host = Run.Build("ww4 --pref pojav=2 --pref internet=1 --pref lobanja=3 --object cam:MainCamera@0,0,-2000 --object orao@0,0,-1000"
			+ " --set orao=@orao --object spaw+spawnnormandi --set spaw=@spaw --set plane=+MeshRenderer" + more);
		Run.Steps(host, 5);
		return host;
	}

	[Fact]
	public void J16_NearTheEagleTheGamePausesAndYesInstallsAndAddsSkulls()
	{
		Host host = Billboard(" --at 7:click:YES");
		Assert.Equal(1f, Time.timeScale);
		// Moving the eagle to 200 units pauses the game to 0.001 within one step and shows YES and
		// NO.
		GameObject.Find("orao").transform.position = new Vector3(0, 0, -200);
		host.Step();
		Assert.Equal(0.001f, Time.timeScale);
		Assert.True(Run.Shown("YES") && Run.Shown("NO"));
		// YES on frame 7 sets instalacija, adds 5 to lobanja (3 to 8), sends lobij, opens the
		// store page and restores the time scale. The script is then destroyed, so host.script
		// tests false.
		host.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("instalacija"));
		Assert.Equal(8, PlayerPrefs.GetInt("lobanja"));
		Assert.True(Run.Logged("SendMessage lobij to spaw -> spawnnormandi"));
		Assert.True(Run.Logged("OpenURL https://play.google.com/store/apps/details?id=com.example.WW4war"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(host.script);
	}

	[Fact]
	public void NoOrNoAnswerResumesTheGameWithoutInstalling()
	{
		// NO resumes the game and removes the script without installing.
		Host host = Billboard(" --at 7:click:NO");
		GameObject.Find("orao").transform.position = new Vector3(0, 0, -200);
		Run.Steps(host, 2);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(host.script);
		// With no answer the game stays paused through 600 steps and resumes on the next one,
		// without installing or opening a URL.
		host = Billboard("");
		GameObject.Find("orao").transform.position = new Vector3(0, 0, -200);
		Run.Steps(host, 600);
		Assert.Equal(0.001f, Time.timeScale);
		host.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(host.script);
		Assert.False(PlayerPrefs.HasKey("instalacija"));
		Assert.False(Run.Logged("OpenURL"));
	}

	[Fact]
	public void CameraWithinUdaljShowsTheNearIconAndTurnsTheHelix()
	{
		Host host = Billboard("");
		ww4 w = (ww4)host.script;
		Assert.False(w.helix.activeSelf);
		Assert.Same(w.tex0, w.plane.GetComponent<MeshRenderer>().material.mainTexture);
		// Bringing the camera to 500 units switches the helix on, swaps the plane's texture from
		// tex0 to tex and turns the helix about z.
		GameObject.Find("cam").transform.position = new Vector3(0, 0, -500);
		host.Step();
		Assert.True(w.helix.activeSelf);
		Assert.Same(w.tex, w.plane.GetComponent<MeshRenderer>().material.mainTexture);
		Assert.NotEqual(0f, w.helix.transform.eulerAngles.z);
	}

	[Fact]
	public void AnInstalledGameGetsNoBillboard()
	{
		// With instalacija=1 the script is gone within the first five steps.
		Host host = Billboard(" --pref instalacija=1");
		Assert.False(host.script);
	}
}
