// The stand-in engine rules that the jobs rest on.
using System.Collections;
using UnityEngine;
using Xunit;

public class EngineTests
{
	[Fact]
	public void ClickHitsTheFirstButtonAndIsUsedUp()
	{
		// setings draws its inverse button twice on one spot: one click flips inverse once.
		Run.Start("setings --frames 2 --at 2:click:640,117");
		Assert.Single(Run.Lines("PlayerPrefs inverse"));
		Assert.Single(Run.Lines("click hits"));
	}

	class Waiter : MonoBehaviour
	{
		public int step;
		public IEnumerator Wait() { step = 1; yield return new WaitForSeconds(1f); step = 2; }
	}

	[Fact]
	public void WaitForSecondsRunsOnScaledTimeAndSendMessageStartsCoroutines()
	{
		Engine.Reset();
		GameObject go = new GameObject("w");
		Waiter w = go.AddComponent<Waiter>();
		Time.timeScale = 0.5f;
		go.SendMessage("Wait");
		Assert.Equal(1, w.step);
		Engine.Run(60); // 1.2 s of real time is 0.6 s of game time
		Assert.Equal(1, w.step);
		Engine.Run(41);
		Assert.Equal(2, w.step);
	}

	[Fact]
	public void DestroyTakesEffectAtTheEndOfTheFrame()
	{
		Engine.Reset();
		GameObject go = new GameObject("gone");
		Object.Destroy(go);
		Assert.True(go != null);
		Assert.NotNull(GameObject.Find("gone"));
		Engine.Step();
		Assert.True(go == null);
		Assert.Null(GameObject.Find("gone"));
	}
}
