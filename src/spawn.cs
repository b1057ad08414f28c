/*
 * Runs one level of a wave-spawning game. Start reads the saved level from the PlayerPrefs key
 * "nivo", looks up that level's hit target, and starts the matching coroutine, which instantiates
 * enemy prefabs at spawn points picked by the random index that Update rerolls every frame. Other
 * code reports hits through pogodak, which lowers the remaining count that OnGUI draws. Once hits
 * reach the target, Update starts uspeh, which advances the saved level and reloads "pocetak".
 * Each spawn sets texvr, and OnGUI then blinks one of three icons through titi.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spawn : MonoBehaviour {

	public int broj = 2;
	
	/// <summary>
	/// The level coroutines use indices 0 to 4 here, so at least five prefabs must be assigned.
	/// </summary>
	public Transform[] enemi;
	/// <summary>
	/// Indexed by ran, which ranges 0 to 8, so at least nine spawn points are needed.
	/// </summary>
	public Transform[] pozicije;
	/// <summary>
	/// texvr values 0, 1 and 2 select entries, so three textures are needed.
	/// </summary>
	public Texture[] tex;
	
	public GUISkin skin;
	public int ran;
	public int pogoda;
	
	/// <summary>
	/// Current level, read in Start and used as a 1-based index into pogoci.
	/// </summary>
	public int ni;
	
	/// <summary>
	/// Set to 1 by kraj and 2 by uspeh; OnGUI shows the failure or completion text from it.
	/// </summary>
	public int a;
	/// <summary>
	/// Becomes 1 after uspeh advances the level, so the increment happens once even though Update
	/// keeps restarting uspeh.
	/// </summary>
	public int c;
	/// <summary>
	/// kraj toggles this between 0 and Screen.height/8, and the failure text is drawn only while it
	/// is positive.
	/// </summary>
	public int font = 20;
	
	/// <summary>
	/// Icon to blink; 4, or anything outside 0 to 2, shows none.
	/// </summary>
	public int texvr = 4;
	/// <summary>
	/// Blink phase toggled by titi; the icon is drawn only while this is 0.
	/// </summary>
	public int tim;
	
	public int am = 4;
	
	public Texture texpau;
	public Texture texpla;
	/// <summary>
	/// 0 while running, 1 while paused.
	/// </summary>
	public int pauza;
	
	/// <summary>
	/// Hits needed per level, indexed by ni-1.
	/// </summary>
	int[] pogoci;
	
	/// <summary>
	/// Remaining hits shown on screen.
	/// </summary>
	int pogodak1;
	
	public void Start () {
		pogoci = new int[] { 9,7,8,5,7,3,11,5,6};
		
		
		// A missing key reads as 0, so a first run is stored as level 1.
		if (PlayerPrefs.GetInt("nivo") == 0)
			PlayerPrefs.SetInt("nivo", 1);
		
		ni = PlayerPrefs.GetInt("nivo");
		// Example: at level 3 the target is pogoci[2] = 8, so the display starts at 8.
		pogodak1 = pogoci[ni-1];
		
		// Levels 1 to 8 each start their own spawn schedule; any other value starts none.
		if (PlayerPrefs.GetInt("nivo") == 1)
		StartCoroutine(nivo1());
		
		if (PlayerPrefs.GetInt("nivo") == 2)
		StartCoroutine(nivo2());
		
		if (PlayerPrefs.GetInt("nivo") == 3)
		StartCoroutine(nivo3());
		
		if (PlayerPrefs.GetInt("nivo") == 4)
		StartCoroutine(nivo4());
		
		if (PlayerPrefs.GetInt("nivo") == 5)
		StartCoroutine(nivo5());
		
		if (PlayerPrefs.GetInt("nivo") == 6)
		StartCoroutine(nivo6());
		
		
		if (PlayerPrefs.GetInt("nivo") == 7)
		StartCoroutine(nivo7());
		
		if (PlayerPrefs.GetInt("nivo") == 8)
		StartCoroutine(nivo8());
	}
	
	/// <summary>
	/// Adds broj to the running total and recomputes what remains. Example: at level 1 (target 9),
	/// hits totalling 4 leave 5.
	/// </summary>
	public void pogodak(int broj){
		pogoda += broj;
		pogodak1 = pogoci[ni-1] - pogoda;
	}
	
	public void Update () {
		
		// Integer Random.Range excludes the upper bound, giving 0 to 8. Each spawn uses whatever
		// was drawn on the latest frame.
		ran = Random.Range(0,9);
		
		// Equivalent to pogoda >= target. It stays true afterwards, so uspeh is started again
		// every frame until the scene changes.
		if (pogoda > pogoci[ni-1]-1)
		StartCoroutine(uspeh());
	}
	
	public void OnGUI (){
		GUI.skin = skin;
		// The remaining-hits label shares this skin, so its size follows font too.
		skin.label.fontSize = font;
		
		// "f0" prints the integer with no decimals.
		string tekst = pogodak1.ToString("f0");
		
		GUI.Label(new Rect(3*Screen.width/6, 40, Screen.width/6, Screen.height/8), tekst);
		
		if (pauza == 0)
		if (GUI.Button(new Rect(15*Screen.width/16, Screen.height/33,Screen.width/18,Screen.width/18), "||")){
			pauza = 1;
			// A tiny positive scale stalls the scaled-time WaitForSeconds waits in the spawn
			// schedules and in titi until play resumes.
			Time.timeScale = 0.000001f;
		}
		if (pauza == 1)
		if (GUI.Button(new Rect(15*Screen.width/16, Screen.height/33,Screen.width/18,Screen.width/18), ">")){
			pauza = 0;
			Time.timeScale = 1;
		}
		
		if (a == 1){
			if (font > 0){
		// PlayerPrefs "uspeh" is rewritten on every GUI pass while the failure text shows: 2 here,
		// 1 for completion.
		GUI.Label(new Rect(Screen.width/3, Screen.height/4, Screen.width/2, Screen.height/2), "Mission Failed");
			PlayerPrefs.SetInt("uspeh",2);
			}
		}
		
		if (a == 2){
			GUI.Label(new Rect(Screen.width/3, Screen.height/4, Screen.width/2, Screen.height/2), "Mission Complete");
			PlayerPrefs.SetInt("uspeh",1);
		}
		
		// While tim is 0 the chosen icon is drawn, and titi is started to blink it.
		if (texvr == 0)
		if (tim == 0){
		GUI.DrawTexture(new Rect(Screen.width/4, 1*Screen.height/80,(Screen.height/6),Screen.height/6),tex[0]);
		StartCoroutine(titi());
		}
		
		
		if (texvr == 1)
		if (tim == 0){
		GUI.DrawTexture(new Rect(Screen.width/4, 1*Screen.height/80,(Screen.height/6),Screen.height/6),tex[1]);
		StartCoroutine(titi());
		}
		
		if (texvr == 2)
		if (tim == 0){
		GUI.DrawTexture(new Rect(Screen.width/4, 1*Screen.height/80,(Screen.height/6),Screen.height/6),tex[2]);
		StartCoroutine(titi());
		}
		
		
	}
	
	/// <summary>
	/// Alternates tim between 1 and 0 every 0.3 s, then sets texvr to 4 so no icon is chosen, and
	/// clears tim 0.1 s later, about 1.6 s in all.
	/// </summary>
	public IEnumerator titi (){
		
		yield return new WaitForSeconds(0.3f);
		tim = 1;
		yield return new WaitForSeconds(0.3f);
		tim = 0;
		yield return new WaitForSeconds(0.3f);
		tim = 1;
		yield return new WaitForSeconds(0.3f);
		tim = 0;
		yield return new WaitForSeconds(0.3f);
		tim = 1;
		
		texvr = 4;
		yield return new WaitForSeconds(0.1f);
		tim = 0;
	}
	
	public IEnumerator uspeh(){
		a = 2;
		if (c == 0){
			// Guarded by c, so the repeated starts from Update raise the saved level only once.
			PlayerPrefs.SetInt("nivo", PlayerPrefs.GetInt("nivo") + 1);
			c = 1;
		}
		yield return new WaitForSeconds(3);
		// Every started copy loads the scene 3 s after its own start.
		Application.LoadLevel("pocetak");
	}
	
	/// <summary>
	/// Shows the failure text and blinks it by switching font between 0 and Screen.height/8 in 0.1
	/// s steps, then loads "pocetak" right after the last change, about 0.6 s in.
	/// </summary>
	public IEnumerator kraj(){
		a = 1;
		font = 0;
		yield return new WaitForSeconds(0.1f);
		font = 0;
		yield return new WaitForSeconds(0.1f);
		font = Screen.height/8;
		yield return new WaitForSeconds(0.1f);
		font = 0;
		yield return new WaitForSeconds(0.1f);
		font = Screen.height/8;
		yield return new WaitForSeconds(0.1f);
		font = 0;
		yield return new WaitForSeconds(0.1f);
		font = Screen.height/8;
		Application.LoadLevel("pocetak");
	}
	
	
	/// <summary>
	/// Three enemi[0] spawns at about 2, 7 and 15 s, each flagging icon 0.
	/// </summary>
	public IEnumerator nivo1(){
		yield return new WaitForSeconds(2);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(8);
		Instantiate(enemi[0], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
		
	
	}
	
	/// <summary>
	/// Seven enemi[2] spawns at cumulative times of 2, 7, 12, 22, 27, 32 and 41 s, each with icon
	/// 0.
	/// </summary>
	public IEnumerator nivo2(){
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(9);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
	}
	
	/// <summary>
	/// Eight spawns that alternate enemi[1] with icon 1 and enemi[2] with icon 0.
	/// </summary>
	public IEnumerator nivo3(){
		yield return new WaitForSeconds(2);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(7);
		Instantiate(enemi[1], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 1;
		yield return new WaitForSeconds(4);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
	}
	
	/// <summary>
	/// Five enemi[3] spawns at 2, 7, 12, 22 and 27 s, each flagging icon 2.
	/// </summary>
	public IEnumerator nivo4(){
		yield return new WaitForSeconds(2);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;	
	}
	
	/// <summary>
	/// Seven spawns alternating enemi[2] and enemi[4], both with icon 0.
	/// </summary>
	public IEnumerator nivo5(){
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	/// <summary>
	/// Three enemi[2] spawns at 2, 17 and 27 s.
	/// </summary>
	public IEnumerator nivo6(){
		yield return new WaitForSeconds(2);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
	}
	
	
	/// <summary>
	/// Eleven spawns, mostly enemi[3] with icon 2 and two enemi[2] with icon 0. The final spawn
	/// sets no icon.
	/// </summary>
	public IEnumerator nivo7(){ 
		yield return new WaitForSeconds(2);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(8);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 2;
		yield return new WaitForSeconds(8);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[3], pozicije[ran].position, pozicije[ran].rotation);
		
	}
	
	/// <summary>
	/// Five spawns mixing enemi[4] and enemi[2] at 2, 17, 22, 32 and 47 s, each with icon 0.
	/// </summary>
	public IEnumerator nivo8(){
		yield return new WaitForSeconds(2);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(5);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(10);
		Instantiate(enemi[4], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		yield return new WaitForSeconds(15);
		Instantiate(enemi[2], pozicije[ran].position, pozicije[ran].rotation);
		texvr = 0;
		
	}
}
