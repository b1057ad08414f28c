// Projectiles, effects, steering helpers, performance tuning and small prototypes (J50-J54).
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests
{
	static GameObject O(string name) { return GameObject.Find(name); }

	[Fact]
	public void J50ProjectilesFlyAndTimedCleanupRemovesThem()
	{
		// The scene is built without running, so the bullet can be read after 50 frames and
		// host.Run() then plays the remaining 351 frames, 401 in all. The default step is 0.02 s
		// (the frame counter test reads 50.00 with no --dt), so frame numbers turn into time: 51
		// is one second, 101 two, 301 six and 401 eight.
		Host host = Run.Build("AutoDestroy --set time=1 --frames 351 --object bullet+NewBehaviourScript1 --object shell+NewBehaviourScript102"
			+ " --object crate+NewBehaviourScript3 --object plane:avion@0,0,10 --object flak+NewBehaviourScript64 --object t+NewBehaviourScript38"
			+ " --object u+NewBehaviourScript62 --object v+NewBehaviourScript83 --object hide+NewBehaviourScript17 --object blink+NewBehaviourScript88"
			+ " --at 5:send:t:kraj --at 5:send:u:kraj --at 5:send:v:kraj");
		Run.Steps(host, 50);
		// 50 frames make one second, so 200 on z is the distance the bullet covers in its first
		// second.
		Assert.Equal(200f, O("bullet").transform.position.z, 1);
		host.Run();
		Assert.Equal(101, Run.FrameOf("Destroy bullet"));
		Assert.Equal(51, Run.FrameOf("Destroy AutoDestroy"));
		Assert.Equal(21, Run.FrameOf("Destroy flak"));
		Assert.Equal(301, Run.FrameOf("Destroy shell"));
		Assert.Equal(401, Run.FrameOf("Destroy crate"));
		// t and u are each sent kraj at frame 5 and are destroyed in that same frame; v gets the
		// same message and is never destroyed.
		Assert.Equal(5, Run.FrameOf("Destroy t"));
		Assert.Equal(5, Run.FrameOf("Destroy u"));
		Assert.False(Run.Logged("Destroy v"));
		// hide switches itself off on its first frame, and blink does so at frame 51, one second
		// in.
		Assert.Equal(1, Run.FrameOf("SetActive hide false"));
		Assert.Equal(51, Run.FrameOf("SetActive blink false"));
	}

	[Fact]
	public void J51EffectsFadeScrollSpinAndAim()
	{
		// delay=0.5 with fadeTime=1 means that after the first 50 frames (one second) the light
		// has faded for half a second, so the assert expects 0.5, half way through the fade.
		Host host = Run.Build("FadeLight --with Light --set delay=0.5 --set fadeTime=1 --frames 50 --object scroll+MeshRenderer,NewBehaviourScript39"
			+ " --object smoke+MeshRenderer,rndrqui --object appear+MeshRenderer,pojavljivanje --object spin+NewBehaviourScript25"
			+ " --object shape+SkinnedMeshRenderer,blnd --object gauge+NewBehaviourScript90 --object plane:avion@0,0,10 --object looker@10,0,0+NewBehaviourScript41"
			+ " --object drop+NewBehaviourScript46 --at 1:send:gauge:ugao:1");
		GameObject main = host.main;
		host.Run();
		Assert.Equal(0.5f, main.GetComponent<Light>().intensity, 2);
		// 50 more frames carry the fade past its end, and every check after this sees 100 frames,
		// two seconds at the default step.
		Run.Steps(host, 50);
		Assert.True(main.GetComponent<Light>().intensity <= 0f);
		Assert.Equal(0.2f, O("scroll").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").y, 3);
		Assert.Equal(560, O("smoke").GetComponent<Renderer>().material.renderQueue);
		Assert.Equal("Diffuse", O("appear").GetComponent<Renderer>().material.shader.name);
		Assert.Equal(120f, O("spin").transform.eulerAngles.z, 1);
		Assert.InRange(O("gauge").transform.localEulerAngles.z, 39f, 40f); // lerping to -50*1+90
		// looker stands at (10,0,0) and the plane at (0,0,10), so the direction to the plane is
		// (0,0,10) − (10,0,0) = (−10,0,10), and the angle to it should be 0.
		Assert.Equal(0f, Vector3.Angle(O("looker").transform.forward, new Vector3(-10, 0, 10)), 1);
		Assert.Equal(-10f, O("drop").transform.position.y, 1);
	}

	[Fact]
	public void J52SteeringTurnsFromObstaclesAndTriggerLiftsBodies()
	{
		// Run.Start builds and runs in one call. mask=-1 sets every layer bit so the steering ray
		// can meet the wall at z=1, and pad is a trigger sitting under ball at the same x and z.
		Run.Start("obilazak --set mask=-1 --frames 50 --object wall@0,0,1+BoxCollider --object pad@10,0,0+BoxCollider,NewBehaviourScript43 --trigger pad"
			+ " --object ball@10,0.5,0+SphereCollider,Rigidbody --object a:amerika@0,0,5 --object radar+NewBehaviourScript105 --object en:Enemy --object c+NewBehaviourScript19");
		Assert.Equal(30f, O("obilazak").transform.eulerAngles.y, 0);
		Assert.True(O("ball").transform.position.y > 0.5f);
		// en is tagged Enemy but carries no script, so the message sent to it is logged as having
		// no receiver.
		Assert.True(Run.Logged("Error: SendMessage opaopa to en has no receiver!"));
		// Only a is tagged amerika, so radar counts 1, and the next marker, meta1, is switched
		// off.
		Assert.Equal(1, O("radar").GetComponent<NewBehaviourScript105>().broj);
		Assert.True(Run.Logged("SetActive meta1 false"));
	}

	[Fact]
	public void J53FrameRateIsShownAndQualityDrops()
	{
		// --dt 0.1 gives ten frames per second, which is the 10.00 the counter prints at frame 6.
		Run.Start("f --set a=1 --dt 0.1 --frames 6 --object hud+NewBehaviourScript28 --object rez+rezolucija --object cull+visible --object e:Enemy@0,0,10");
		Assert.Equal(6, Run.FrameOf("GUIText f \"10.00\""));
		Assert.Equal(6, Run.FrameOf("QualitySettings.SetQualityLevel 0"));
		Assert.True(Run.Logged("GUIText rez \"10.00   0\""));
		Assert.True(Run.Shown("Label \"10.00\" [25,324 300x60]")); // on the screen cut to 1152x648
		Assert.True(Run.Shown("fps  1152"));
		// cull's fps field holds the same rate, 1 / 0.1 = 10.
		Assert.Equal(10f, O("cull").GetComponent<visible>().fps, 2);
	}

	[Fact]
	public void J54PrototypesShootJumpAndLoadAdditively()
	{
		// The default screen is 1280x720, so the mouse at frame 2 sits at its centre. Mouse0 is
		// held for three frames from frame 3, and both the shot metak and camel's jump come in
		// that frame.
		Run.Start("Misa --set metak=+NewBehaviourScript1 --object z:zabica@0,0,20+NewBehaviourScript38 --object cam:MainCamera@0,0,-10+Camera"
			+ " --object camel:kamila@0,0,5+NewBehaviourScript29,Animation,BoxCollider --object walker@0,1,0+NewBehaviourScript26"
			+ " --object lvl+NewBehaviourScript42 --frames 60 --at 2:mouse:640,360 --at 3:hold:Mouse0:3");
		Assert.True(Run.Logged("SendMessage kraj to z -> NewBehaviourScript38"));
		// When z is sent kraj, exp appears at z's own position (0,0,20), and z is destroyed at
		// frame 1.
		Assert.True(Run.Logged("Instantiate exp(Clone) at (0.0, 0.0, 20.0)"));
		Assert.Equal(1, Run.FrameOf("Destroy z"));
		Assert.Equal(3, Run.FrameOf("Instantiate metak(Clone)"));
		Assert.Equal(3, Run.FrameOf("SendMessage skok to camel -> NewBehaviourScript29"));
		Assert.Equal(38, Run.FrameOf("Animation camel CrossFade run"));
		Assert.True(Run.Logged("LoadLevelAdditive ubrzanje"));
		Assert.Equal(0.3f, O("walker").transform.position.z, 2);
		Assert.True(O("metak(Clone)").transform.position.z > 200f);
	}

	[Fact]
	public void SteeringTurnsOnlyWhileTheMaskedRayHits()
	{
		// The wall at z=1 is straight ahead, so obilazak keeps turning until its ray no longer
		// meets the wall.
		Run.Start("obilazak --set mask=-1 --frames 100 --object wall@0,0,1+BoxCollider");
		float y = O("obilazak").transform.eulerAngles.y;
		Assert.InRange(y, 44f, 46f); // the ray clears the wall's edge at 45 degrees
		// mask=2 holds only layer 1's bit, and the run expects no turn, so this ray does not meet
		// the wall.
		Run.Start("obilazak --set mask=2 --frames 10 --object wall@0,0,1+BoxCollider");
		Assert.Equal(0f, O("obilazak").transform.eulerAngles.y);
	}

	[Fact]
	public void TriggerPushesOnlyBodiesInside()
	{
		// The script's own object is the trigger box. in starts inside it at y 0.5 and is pushed
		// upward; out starts at x 5, outside the box, and only falls.
		Run.Start("NewBehaviourScript43 --with BoxCollider --trigger NewBehaviourScript43 --object in@0,0.5,0+SphereCollider,Rigidbody --object out@5,0,0+SphereCollider,Rigidbody --frames 50");
		Assert.True(O("in").transform.position.y > 0.5f);
		Assert.True(O("out").transform.position.y < -4f);
	}

	[Fact]
	public void CullingSendsKrajToTheClosestEnemyOnlyAboveElevenEnemies()
	{
		string many = "";
		// Eleven enemies, e0 to e10, stand at z 10 to 20, each with NewBehaviourScript38 so that
		// kraj has a receiver.
		for (int i = 0; i < 11; i++) many += " --object e" + i + ":Enemy@0,0," + (10 + i) + "+NewBehaviourScript38";
		Run.Start("visible --set angle=30*0 --frames 2" + many);
		Assert.False(Run.Logged("SendMessage kraj"));
		// A twelfth enemy, near at z=5, is both the extra enemy and the closest one, so it alone
		// receives kraj, at frame 1.
		Run.Start("visible --set angle=30*0 --frames 2 --object near:Enemy@0,0,5+NewBehaviourScript38" + many);
		Assert.Equal(new[] { "[1] SendMessage kraj to near -> NewBehaviourScript38" }, Run.Lines("SendMessage kraj"));
	}

	[Fact]
	public void ShellVanishesWhenFarFromThePlane()
	{
		// With the plane at z 121 the shell destroys itself at frame 1; at 119 it stays, so the
		// distance limit lies between those two values.
		Run.Start("NewBehaviourScript64 --frames 5 --object plane:avion@0,0,121");
		Assert.Equal(1, Run.FrameOf("Destroy NewBehaviourScript64"));
		Run.Start("NewBehaviourScript64 --frames 5 --object plane:avion@0,0,119");
		Assert.False(Run.Logged("Destroy"));
	}

	[Fact]
	public void FadeLightWithoutALightRemovesItself()
	{
		Run.Start("FadeLight --frames 2");
		// With no Light to fade, FadeLight removes its own component, while the object named
		// FadeLight remains.
		Assert.True(Run.Logged("Destroy FadeLight FadeLight"));
		Assert.Null(O("FadeLight").GetComponent<FadeLight>());
	}

	[Fact]
	public void FrameCounterKeepsQualityWhenOffOrFastButAWideScreenForcesLowest()
	{
		// a=0 turns the counter off: no text appears and the quality stays the same, even at ten
		// frames per second.
		Run.Start("f --set a=0 --dt 0.1 --frames 6");
		Assert.False(Run.Logged("GUIText"));
		Assert.False(Run.Logged("SetQualityLevel"));
		// With a=1 at the default step the counter shows 50.00, fast enough to keep the quality
		// level.
		Run.Start("f --set a=1 --frames 30");
		Assert.True(Run.Logged("GUIText f \"50.00\""));
		Assert.False(Run.Logged("SetQualityLevel"));
		// A 1600x900 screen sets quality level 0 on each of the 2 frames, even with the counter
		// off.
		Run.Start("f --set a=0 --frames 2 --screen 1600x900");
		Assert.Equal(2, Run.Lines("SetQualityLevel 0").Length);
	}

	[Fact]
	public void ResolutionStepStopsAtSixTenths()
	{
		// At ten frames per second the resolution steps down from 1280x720 by tenths: 0.9 gives
		// 1152x648, then 1024x576, 896x504, and 768x432 at 0.6, where it stops with b at 6 and
		// rezx1 at 768.
		Host host = Run.Start("rezolucija --dt 0.1 --frames 60");
		rezolucija r = (rezolucija)host.script;
		Assert.Equal(6, r.b);
		Assert.Equal(768, r.rezx1);
		// The size is the text after the last space of each line, and Distinct keeps each size
		// once when it is set on more than one frame.
		Assert.Equal(new[] { "1152x648", "1024x576", "896x504", "768x432" }, Run.Lines("SetResolution").Select(l => l.Substring(l.LastIndexOf(' ') + 1)).Distinct());
	}

	[Fact]
	public void MarkersFollowTaggedObjectsAndTheNextOneIsOff()
	{
		Run.Start("NewBehaviourScript105 --frames 1 --object a:amerika@10,0,0 --object b:amerika@0,0,10 --object m0 --object m1 --object m2 --set meta=@m0,@m1,@m2");
		// a at (10,0,0) gives m0 a yaw of 90 and b at (0,0,10) gives m1 a yaw of 0; with only two
		// tagged objects, the third marker m2 is switched off.
		Assert.Equal(90f, O("m0").transform.eulerAngles.y, 1);
		Assert.Equal(0f, O("m1").transform.eulerAngles.y, 1);
		Assert.True(Run.Logged("SetActive m2 false"));

		// As many tagged objects as markers, then none left: every marker on, then every marker off.
		Run.Start("NewBehaviourScript105 --frames 3 --object m0 --object m1 --set meta=@m0,@m1 --object a:amerika@10,0,0+NewBehaviourScript38"
			+ " --object b:amerika@0,0,10+NewBehaviourScript38 --at 2:send:a:kraj --at 2:send:b:kraj");
		// Both tagged objects get kraj at frame 2, so at frame 3 both markers go off, and no
		// exception is logged along the way.
		Assert.Empty(Run.Lines("Exception"));
		Assert.Equal(new[] { "[3] SetActive m0 false", "[3] SetActive m1 false" }, Run.Lines("SetActive"));
	}

	[Fact]
	public void RayHitSpawnsTheBounceOnTheSurface()
	{
		Run.Start("NewBehaviourScript91 --set mask=-1 --frames 1 --object wall@0,0,10+BoxCollider");
		// The box at z=10 has its near face at 9.5, which is where odboj appears; with the wall at
		// z=30 nothing is spawned within the single frame.
		Assert.True(Run.Logged("Instantiate odboj(Clone) at (0.0, 0.0, 9.5)"));
		Run.Start("NewBehaviourScript91 --set mask=-1 --frames 1 --object wall@0,0,30+BoxCollider");
		Assert.False(Run.Logged("Instantiate"));
	}
}
