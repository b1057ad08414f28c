/*
 * Runs one stage of a spawn-and-score game. It reads the saved stage number from the PlayerPrefs
 * key "nivo5", sets the sky and cloud emission, and starts a coroutine that instantiates enemi
 * prefabs at pozicije points on a timed schedule. Stages 1–15 use fixed timelines with per-stage
 * targets from pogoci, and higher numbers use nivoran with a random count and random delays.
 * Points arrive through pogodak, and Update starts uspeh once the total reaches the target; uspeh
 * saves the next stage number, may award a medal and loads "pocetak4". Update keeps rerolling the
 * spawn point ran, while OnGUI draws the remaining count, the pause toggle, result messages and a
 * blinking icon chosen by texvr.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class spawnpac : UnityEngine.MonoBehaviour
{
   public int broj = 2;
   public UnityEngine.Transform[] enemi;
   public UnityEngine.Transform[] pozicije;
   public UnityEngine.Texture[] tex;
   public UnityEngine.GUISkin skin;
   /// <summary>
   /// Index into pozicije for the next spawn, rerolled by Update every frame.
   /// </summary>
   public int ran;
   /// <summary>
   /// Points reported through pogodak so far in this stage.
   /// </summary>
   public int pogoda;
   /// <summary>
   /// Current stage number, read from "nivo5" in Start and advanced in uspeh.
   /// </summary>
   public int ni;
   public int font = 20;
   /// <summary>
   /// Icon index for the last spawn; only 0, 1 and 2 draw anything, and the start value 4 means no
   /// icon.
   /// </summary>
   public int texvr = 4;
   /// <summary>
   /// Result state shown by OnGUI: 1 is set by kraj (failed), 2 by uspeh (complete).
   /// </summary>
   public int a;
   /// <summary>
   /// Set to 1 by the first uspeh run so progress is saved only once per scene load.
   /// </summary>
   public int c;
   /// <summary>
   /// Blink phase driven by titi; the icon is drawn only while this is 0.
   /// </summary>
   public int tim = 0;
   public int am = 4;
   public UnityEngine.Texture texpau;
   public UnityEngine.Texture texpla;
   /// <summary>
   /// 1 while paused; selects which of the two buttons OnGUI shows.
   /// </summary>
   public int pauza;
   public UnityEngine.Material[] oblacno;
   public UnityEngine.Material obl;
   public UnityEngine.Texture medal;
   /// <summary>
   /// Spawn point used by the last spawn; Update refuses to reroll ran onto it.
   /// </summary>
   private int ran1;
   private int ran2;
   private int[] pogoci;
   /// <summary>
   /// Points still needed, as drawn by OnGUI.
   /// </summary>
   private int pogodak1;
   /// <summary>
   /// Set to 1 in uspeh when a medal is awarded, which makes OnGUI draw it.
   /// </summary>
   private int tete;
   /// <summary>
   /// Delay before the next nivoran spawn, starting at 2 s and redrawn after each spawn.
   /// </summary>
   public float vreran = 2.0f;
   /// <summary>
   /// Spawn count and points target for stages above 15, holding 1 until Start draws it.
   /// </summary>
   private int brojran = 1;
   
   public void Start ()
   {
        // Points needed per stage, where the index is the stage minus one, so stage 1 needs 6 and
        // stage 15 needs 15. cilj reads it, and stages above 15 use brojran instead.
        pogoci = new int[] {6,7,9,12,6,6,8,10,11,11,6,8,10,10,15};
        
         // A missing key reads as 0, so a first run starts at stage 1 and stores it.
         if(PlayerPrefs.GetInt("nivo5") == 0) PlayerPrefs.SetInt("nivo5", 1);
         ni = PlayerPrefs.GetInt("nivo5");
         
          // Only the listed stages swap the skybox, using oblacno entries 0–2. Every stage also
          // recolors _Emission on obl, a material reference, so the change shows on every renderer
          // sharing that material.
          if (ni == 2) {
            RenderSettings.skybox = oblacno[0];
            obl.SetColor("_Emission", new Vector4(0.2f,0.16f,0.16f,1));
         }
        else if (ni == 3) {
            RenderSettings.skybox = oblacno[1];
            obl.SetColor("_Emission", new Vector4(0.15f,0.07f,0.07f,1));
         }
         else if (ni == 6) {
            RenderSettings.skybox = oblacno[1];
            obl.SetColor("_Emission", new Vector4(0.12f,0.1f,0.1f,1));
         }
         else if (ni == 9) {
            RenderSettings.skybox = oblacno[2];
            obl.SetColor("_Emission", new Vector4(0.5f,0.5f,0.5f,1));
         }
         else if (ni == 10) {
            RenderSettings.skybox = oblacno[1];
            obl.SetColor("_Emission", new Vector4(0.12f,0.1f,0.1f,1));
         }
         else if (ni == 12) {
            RenderSettings.skybox = oblacno[0];
            obl.SetColor("_Emission", new Vector4(0.12f,0.1f,0.1f,1));
         }
         else if (ni == 14) {
            RenderSettings.skybox = oblacno[2];
            obl.SetColor("_Emission", new Vector4(0.5f,0.5f,0.5f,1));
         }
         else {
         obl.SetColor("_Emission", new Vector4(0.3f,0.3f,0.3f,1));}
 
         // Initial remaining count for the HUD. For stages above 15, cilj returns the initial
         // brojran of 1 here, and the random-stage branch below replaces it.
         pogodak1 = cilj();
         // Only one schedule coroutine starts, picked by stage number. It runs on its own and is
         // held back only by the time scale, since WaitForSeconds counts scaled time.
         if(PlayerPrefs.GetInt("nivo5") == 1) StartCoroutine(nivo1());
         if(PlayerPrefs.GetInt("nivo5") == 2) StartCoroutine(nivo2());
         if(PlayerPrefs.GetInt("nivo5") == 3) StartCoroutine(nivo3());
         if(PlayerPrefs.GetInt("nivo5") == 4) StartCoroutine(nivo4());
         if(PlayerPrefs.GetInt("nivo5") == 5) StartCoroutine(nivo5());
         if(PlayerPrefs.GetInt("nivo5") == 6) StartCoroutine(nivo6());
         if(PlayerPrefs.GetInt("nivo5") == 7) StartCoroutine(nivo7());
         if(PlayerPrefs.GetInt("nivo5") == 8) StartCoroutine(nivo8());
         if(PlayerPrefs.GetInt("nivo5") == 9) StartCoroutine(nivo9());
         if(PlayerPrefs.GetInt("nivo5") == 10) StartCoroutine(nivo10());
         if(PlayerPrefs.GetInt("nivo5") == 11) StartCoroutine(nivo11());
         if(PlayerPrefs.GetInt("nivo5") == 12) StartCoroutine(nivo12());
         if(PlayerPrefs.GetInt("nivo5") == 13) StartCoroutine(nivo13());
         if(PlayerPrefs.GetInt("nivo5") == 14) StartCoroutine(nivo14());
         if(PlayerPrefs.GetInt("nivo5") == 15) StartCoroutine(nivo15());
         if(PlayerPrefs.GetInt("nivo5") > 15) {
         // nivoran runs up to its first yield right away, so its first loop check sees the initial
         // brojran of 1. Later checks see the count drawn on the next line.
         StartCoroutine(nivoran());  
         // Integer Range excludes the top, so stage 16 gives 10 to 12 and stage 20 gives 14 to 16.
         // This one number is both the spawn count and the points target.
         brojran = UnityEngine.Random.Range(ni - 6,ni - 3); 
         pogodak1 = brojran;      
         // Picks index 0–3, so oblacno needs at least four entries for random stages.
         int sky = UnityEngine.Random.Range(0,4);
         RenderSettings.skybox = oblacno[sky];
         }
   }

   /// <summary>
   /// Returns the points target for stage ni: the pogoci entry for stages 1–15 and brojran above
   /// that. Stage numbers below 1 would index out of range; Start stores 1 when the key reads 0.
   /// </summary>
   private int cilj ()
   {
   if (ni > pogoci.Length) return brojran;
   return pogoci[ni - 1];
   }

   /// <summary>
   /// Adds points and recomputes the HUD remainder. For example, stage 4 (target 12) with pogoda 5
   /// and broj 3 gives pogoda 8 and shows 4. The parameter hides the broj field inside this method.
   /// </summary>
   public void pogodak (int broj)
    {
    pogoda += broj;
    pogodak1 = cilj() - pogoda;
    }
    
   /// <summary>
   /// Random-stage schedule. Each pass waits vreran scaled seconds, spawns a random enemi entry at
   /// the current point, records that point in ran1 and draws the next delay.
   /// </summary>
   public IEnumerator nivoran ()
   {
      int i = 0;
      while (i < brojran)
      {
         // Range(0,15) yields 0–14, so enemi needs 15 entries for random stages. This index also
         // becomes texvr, and OnGUI draws an icon only for 0, 1 and 2.
         int nep1 = UnityEngine.Random.Range(0,15); 
         yield return new WaitForSeconds(vreran);
         Instantiate (enemi[nep1], pozicije[ran].position, pozicije[ran].rotation);
         ran1 = ran;
         texvr = nep1;
         int level = ni;
         // The stage is capped at 40 and halved by integer division. The upper delay bound
         // therefore falls from 16 s at stage 16 (24 - 8) to 4 s at stage 40 and beyond, with the
         // delay drawn between 2 s and that bound.
         if (level > 40) level = 40;
         vreran = UnityEngine.Random.Range(2.0f,24.0f - level / 2);   
         i ++;
      }
   }
   
   public void Update ()
    {
   // Range(0,9) gives 0–8, so pozicije needs nine points. A draw equal to ran1 leaves ran
   // unchanged. Because this repeats every frame, with an 8 in 9 chance of moving each time, ran
   // almost surely leaves the last used point long before the next spawn.
   ran2 = UnityEngine.Random.Range(0,9);
   if(ran2 != ran1) ran = ran2;
   // pogoda > target - 1 is the same as pogoda >= target. uspeh is started on each frame this
   // holds, and its c flag lets only the first run save progress. cilj follows ni, so after uspeh
   // advances ni the test uses the next stage's target.
   if(pogoda > cilj() - 1)  StartCoroutine(uspeh());
   }
   
   /// <summary>
   /// IMGUI calls this for each GUI event, possibly several times per frame, so every draw and
   /// every PlayerPrefs write here repeats per event.
   /// </summary>
   public void OnGUI ()
   {
   GUI.skin = skin;
   // font sizes every label of the shared skin, including the counter, and kraj changes it to make
   // the failure text blink.
   skin.label.fontSize = font;

   // pogodak1 is an int, so "f0" prints it with no decimals, for example 7.
   string aa = pogodak1.ToString("f0");
   GUI.Label(new Rect(3*Screen.width/6, Screen.height/100, Screen.width/6, Screen.height/8), ""+aa);
   
   // The pause and resume buttons share one rect, and pauza picks which one is drawn. Pausing sets
   // a tiny nonzero time scale, which stretches every scaled WaitForSeconds and so stalls the
   // spawn schedules and blinking. The AudioSource on this object is stopped, and resuming calls
   // Play on it.
   if(pauza == 0 && UnityEngine.GUI.Button(new Rect(15 * UnityEngine.Screen.width / 16,UnityEngine.Screen.height/33,UnityEngine.Screen.width/18,UnityEngine.Screen.width/18),"||")){ 
   pauza = 1;
   Time.timeScale = 0.000001f;
   GetComponent<AudioSource>().Stop();
   }
   if(pauza == 1 && UnityEngine.GUI.Button(new Rect(15 * UnityEngine.Screen.width / 16,UnityEngine.Screen.height/33,UnityEngine.Screen.width/18,UnityEngine.Screen.width/18),">")){ 
   pauza = 0;
   Time.timeScale = 1.0f;
   GetComponent<AudioSource>().Play();}
   
   if(pauza == 1) GUI.Label(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/2), "PAUSE");
   
   // a becomes 1 when kraj runs. The font > 0 test hides the text during kraj's zero phases so
   // that it blinks. "uspeh" is written as 2 on every GUI event while the text shows.
   if(a == 1  && font > 0){
        GUI.Label(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/2), "Mission Failed");
        PlayerPrefs.SetInt("uspeh", 2);
   }
   // a becomes 2 when uspeh runs, and "uspeh" is written as 1 in the same repeated way.
   if(a == 2){
       GUI.Label(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/2), "Mission Complete");
       PlayerPrefs.SetInt("uspeh", 1);
   }
// The medal is drawn as a square with side height/2, starting at the screen's horizontal middle.
if(tete == 1) GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/4, Screen.height/2, Screen.height/2), medal);
// texvr 0–2 selects the icon. Each GUI event that draws it while tim is 0 starts another titi, so
// several can overlap. The first to finish ends the icon by setting texvr to 4.
if(texvr == 0 && tim == 0){
 GUI.DrawTexture(new Rect(Screen.width/4 ,1 * Screen.height/80,Screen.height/6,Screen.height/6), tex[0]);
 StartCoroutine(titi());
 }
if(texvr == 1 && tim == 0){
 GUI.DrawTexture(new Rect(Screen.width/4 ,1 * Screen.height/80,Screen.height/6,Screen.height/6), tex[1]);
 StartCoroutine(titi());
 }
if(texvr == 2 && tim == 0){
 GUI.DrawTexture(new Rect(Screen.width/4 ,1 * Screen.height/80,Screen.height/6,Screen.height/6), tex[2]);
 StartCoroutine(titi());
 }
   }
   
   /// <summary>
   /// Blinks the icon: tim 1 hides it and 0 shows it, alternating every 0.3 scaled seconds. After
   /// 1.5 s texvr becomes 4 so nothing is drawn, and tim returns to 0 after another 0.1 s so the
   /// next spawn's icon can show.
   /// </summary>
   public IEnumerator titi () {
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
   
   /// <summary>
   /// Marks the stage complete. The c guard makes progress save only once per scene load, while a =
   /// 2 is set on every start so the message stays shown.
   /// </summary>
   public IEnumerator uspeh () {
   a = 2;
   if(c == 0){
       // The stage number is advanced before ni is reread, so ni now holds the next stage;
       // finishing stage 3 stores and reads 4.
       PlayerPrefs.SetInt("nivo5", PlayerPrefs.GetInt("nivo5") + 1);
       c = 1;
       ni = PlayerPrefs.GetInt("nivo5");
       PlayerPrefs.SetInt("pobeda", 1);
       yield return new WaitForSeconds(0.5f);
      
       // The medal needs "medalja" equal to 1 and "nivo51" equal to the finished stage. With
       // "nivo51" at 3 and ni now 4, 3 + 1 == 4, so "zlato" goes up by one and the medal shows.
       if(PlayerPrefs.GetInt("medalja") == 1 && PlayerPrefs.GetInt("nivo51") + 1 == ni){
       PlayerPrefs.SetInt("zlato", PlayerPrefs.GetInt("zlato") + 1);
       tete = 1;
       }
       yield return new WaitForSeconds(2.5f);
   // The two checks together cover every ni and load the same scene, 3 scaled seconds after
   // completion.
   if(ni < 16) Application.LoadLevel ("pocetak4");
   if(ni > 15) Application.LoadLevel ("pocetak4");
   }
   }
   
   /// <summary>
   /// Failure path. It sets a to 1 so OnGUI shows the failure text, toggles font between 0 and
   /// height/8 every 0.1 scaled seconds for about 0.6 s, ends on height/8 and loads "pocetak4".
   /// </summary>
   public IEnumerator kraj () {
   a = 1;
   font = 0;
   yield return new WaitForSeconds(0.1f);
   font = 0;
   yield return new WaitForSeconds(0.1f);
   font = Screen.height / 8;
   yield return new WaitForSeconds(0.1f);
   font = 0;
   yield return new WaitForSeconds(0.1f);
   font = Screen.height / 8;
   yield return new WaitForSeconds(0.1f);
   font = 0;
   yield return new WaitForSeconds(0.1f);
   font = Screen.height / 8;
   Application.LoadLevel ("pocetak4");
   }
   
   /// <summary>
   /// Stage 1 schedule: six spawns over 28 scaled seconds (2+2+9+4+6+5). Each step spawns at the
   /// current ran, copies ran into ran1 so Update moves off that point, and sets texvr for the
   /// icon. This stage also sets ran1 before the first wait.
   /// </summary>
   public IEnumerator nivo1 () {
   ran1 = ran;
   yield return new WaitForSeconds(2);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(2);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(9);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(4);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(6);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   }
   
   /// <summary>
   /// Stage 2: seven spawns of enemi 0 and 1 over 41 s, with texvr matching the prefab index.
   /// </summary>
   public IEnumerator nivo2 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(7);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(12);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(3);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(3);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(9);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   }
   
   /// <summary>
   /// Stage 3: seven spawns over 37 s. The enemi[2] spawn shows icon 1, because texvr is set
   /// separately from the prefab.
   /// </summary>
   public IEnumerator nivo3 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(7);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(3);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   }
   
   /// <summary>
   /// Stage 4: six spawns over 59 s with gaps of up to 15 s, and enemi[2] shows icon 2.
   /// </summary>
   public IEnumerator nivo4 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 2;
   yield return new WaitForSeconds(15);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 2; 
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(15);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 2; 
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   }
   
   /// <summary>
   /// Stage 5: six spawns over 28 s, five of them enemi[1].
   /// </summary>
   public IEnumerator nivo5 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0; 
   yield return new WaitForSeconds(7);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(4);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(5);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(4);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1; 
   }
   
   /// <summary>
   /// Stage 6: six spawns over 29 s. texvr is set before ran1 in the last steps, which has no
   /// effect because neither value reads the other.
   /// </summary>
   public IEnumerator nivo6 () {
       yield return new WaitForSeconds(2);
       Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
       ran1 = ran;
       texvr = 0;
       yield return new WaitForSeconds(4);
       Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
       ran1 = ran;
       texvr = 0;
       yield return new WaitForSeconds(10);
       Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
       ran1 = ran;
       texvr = 1;
       yield return new WaitForSeconds(5);
       Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
       ran1 = ran;
       texvr = 1; 
       yield return new WaitForSeconds(5);
       Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
       texvr = 0;
       ran1 = ran;
       yield return new WaitForSeconds(3);
       Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
       texvr = 0;
       ran1 = ran; 
   }
   
   /// <summary>
   /// Stage 7: eight spawns of enemi 0 and 1 over 57 s, including a 15 s gap.
   /// </summary>
   public IEnumerator nivo7 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(9);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0; 
   yield return new WaitForSeconds(15);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(3);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(3);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(12);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   }
   
   /// <summary>
   /// Stage 8: six spawns over 41 s, where both enemi[2] spawns show icon 1.
   /// </summary>
   public IEnumerator nivo8 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(9);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   }
   
   /// <summary>
   /// Stage 9: eleven spawns over 71 s, alternating enemi[1] and enemi[0].
   /// </summary>
   public IEnumerator nivo9 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   }
   
   /// <summary>
   /// Stage 10: eleven spawns over 69 s. enemi[3] first appears here, three times, with icon 2, so
   /// enemi needs at least four entries.
   /// </summary>
   public IEnumerator nivo10 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[3], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 2;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0; 
   yield return new WaitForSeconds(10);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(3);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[3], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 2;
   yield return new WaitForSeconds(3);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(9);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[3], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 2;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   }
   
   /// <summary>
   /// Stage 11: six spawns over 40 s. Here enemi[0] shows icon 1 and enemi[2] shows icon 0.
   /// </summary>
   public IEnumerator nivo11 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1; 
   yield return new WaitForSeconds(7);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(4);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 0;
   yield return new WaitForSeconds(9);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   ran1 = ran;
   texvr = 1;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   }
   
   /// <summary>
   /// Stage 12: eight spawns over 49 s, mixing enemi[2] with icon 0 and enemi[0] with icon 1.
   /// </summary>
   public IEnumerator nivo12 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   }
   
   /// <summary>
   /// Stage 13: ten spawns over 64 s. enemi[4] first appears here, so enemi needs five entries from
   /// this stage on.
   /// </summary>
   public IEnumerator nivo13 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   }
   
   /// <summary>
   /// Stage 14: ten spawns over 66 s, seven of them enemi[4].
   /// </summary>
   public IEnumerator nivo14 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(4);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(3);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   }
   
      /// <summary>
      /// Stage 15, the last fixed stage: thirteen spawns over 92 s, ending with four enemi[2]
      /// spawns, against a pogoci target of 15.
      /// </summary>
      public IEnumerator nivo15 () {
   yield return new WaitForSeconds(2);
   Instantiate (enemi[1], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(7);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(5);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(15);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(4);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[0], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 1;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[4], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(10);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(6);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(8);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   yield return new WaitForSeconds(3);
   Instantiate (enemi[2], pozicije[ran].position, pozicije[ran].rotation);
   texvr = 0;
   ran1 = ran;
   }
}
