/*
 * Types out a mission briefing one character at a time with a sound per character, choosing the
 * text from the stored level "nivo" plus broj. Start fills in default prefs, picks the briefing
 * and after one second sets us to allow typing; Update reselects the text every frame and reveals
 * the next character whenever ro has released b. When uspeh is 2 the full briefing shows at once
 * with a repeat note.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class kucanje : MonoBehaviour
{
public string prica;
public int duz;
public int a;
public int b;

public GUISkin skin;
public float o;

public string gg;
public int broj;
public int ni;
public string[] pric;
private int uspeh=1;
private int us;
public int cc;

public IEnumerator Start () {
	// A missing key reads as 0, so uspeh and nivo both default to 1; uspeh is read only here, so
	// later pref changes are not seen.
	if(PlayerPrefs.GetInt("uspeh")==0)PlayerPrefs.SetInt("uspeh",1);
	uspeh=PlayerPrefs.GetInt("uspeh");

	if(PlayerPrefs.GetInt("nivo")==0)PlayerPrefs.SetInt("nivo",1);
// broj shifts which briefing shows; with nivo 3 and broj 1, ni is 4.
ni=PlayerPrefs.GetInt("nivo")+broj;

if(ni==1)prica=" Your first mission! Destroy the enemy aircraft that are attacking England. They must not reach shore! "+" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";
if(ni==2)prica=" Urgent ! The enemy employed Junkers Ju 87, type Sturzkampfflugzeug to fight you. They will go for our radars! Show them no mercy! ";
if(ni==3)prica=" The Nazis are redirecting even more of their aircraft forces towards you. Good job! Keep the defence strong! ";
if(ni==4)prica=" We have information that the enemy is sending even the navy our way! If is so we need you more than ever! ";
if(ni==5)prica="  Good job soldier! You were victorious at the castline defences, but now we need your excellent shooting skills elswhere. We are now sending you on an airplane mission. The instructions are the same. Good luck!";
if(ni==6)prica=" Help! teh Junkers Ju 87 are back! No one else can get close to them! We believe yor're up for the task. ";
if(ni==7)prica="  So far so good! By making yourself a high priority mark to the German military, you are making them pull some of their forces away from other battlefields so we can defend! This means more danger for you. We have faith!";
if(ni==8)prica="  Beware! The enemy has employed Messercschmits bf 109 that will try to hunt you down. Don't give up!";
if(ni==9)prica="  Outstanding shooting soldier! You've won your battles but we still have a war to win. Discouraged by your performance, the Nazis are once again redirecting their forces to our shores! We need you at coastline defences!";
if(ni==10)prica="  The German military is obssessed with bringing you down! This may be your hardest mission yet!";
if(ni==11)prica="  Your country is proud of you! But we have disturbing information that a German warship has been sent your way. They will never win! Show them that. Bruttaly!";
if(ni==12)prica="  Ha, ha, you showed them good! Now we need you back in the skyes.Shouldn't be too hard if you catch them of guard.";
if(ni==13)prica="  They were onto us! We believe your next mission will be more difficult than we would expect, be careful!";
if(ni==14)prica=" Attention soldier! We have just now gained intelligence about an offencive operation that will take place tonight! We are not sure what you may encounter, but we know it must be stopped at all cost!";
if(ni==15)prica=" Amazing work soldier! After such great performance in counter-offencive operations, it is time to switch from defence to offence! ";
// Levels above 15 take one of pric's first five entries, so pric needs at least five; cc is kept
// and reused by Update, so the bonus text stays fixed.
if(ni>15){cc=Random.Range(0,5);prica="Bonus level  "+pric[cc];}

duz=prica.Length;
yield return new WaitForSeconds (1);
us=1;
}
public void Update () {
// Recomputed every frame, so a change to nivo switches the text mid-typing; if the new text is no
// longer than a, typing stops with the old partial text.
ni=PlayerPrefs.GetInt("nivo")+broj;

if(ni==1)prica=" Your first mission! Destroy the enemy aircraft that are attacking England. They must not reach shore! "+" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";
if(ni==2)prica=" Urgent ! The enemy employed Junkers Ju 87, type Sturzkampfflugzeug to fight you. They will go for our radars! Show them no mercy! ";
if(ni==3)prica=" The Nazis are redirecting even more of their aircraft forces towards you. Good job! Keep the defence strong! ";
if(ni==4)prica=" We have information that the enemy is sending even the navy our way! If is so we need you more than ever! ";
if(ni==5)prica="  Good job soldier! You were victorious at the castline defences, but now we need your excellent shooting skills elswhere. We are now sending you on an airplane mission. The instructions are the same. Good luck!";
if(ni==6)prica=" Help! teh Junkers Ju 87 are back! No one else can get close to them! We believe yor're up for the task. ";
if(ni==7)prica="  So far so good! By making yourself a high priority mark to the German military, you are making them pull some of their forces away from other battlefields so we can defend! This means more danger for you. We have faith!";
if(ni==8)prica="  Beware! The enemy has employed Messercschmits bf 109 that will try to hunt you down. Don't give up!";
if(ni==9)prica="  Outstanding shooting soldier! You've won your battles but we still have a war to win. Discouraged by your performance, the Nazis are once again redirecting their forces to our shores! We need you at coastline defences!";
if(ni==10)prica="  The German military is obssessed with bringing you down! This may be your hardest mission yet!";
if(ni==11)prica="  Your country is proud of you! But we have disturbing information that a German warship has been sent your way. They will never win! Show them that. Bruttaly!";
if(ni==12)prica="  Ha, ha, you showed them good! Now we need you back in the skyes.Shouldn't be too hard if you catch them of guard.";
if(ni==13)prica="  They were onto us! We believe your next mission will be more difficult than we would expect, be careful!";
if(ni==14)prica=" Attention soldier! We have just now gained intelligence about an offencive operation that will take place tonight! We are not sure what you may encounter, but we know it must be stopped at all cost!";
if(ni==15)prica=" Amazing work soldier! After such great performance in counter-offencive operations, it is time to switch from defence to offence! ";
if(ni>15)prica="Bonus level  "+pric[cc];
duz=prica.Length;
// b acts as a lock: it is set here and cleared by ro, so one character is added per wait.
if(b==0 &&a<duz&& uspeh==1 && us==1){
a++;

// Remove keeps the first a characters: with a 120-character text and a at 3, it drops 117 and
// leaves 3.
gg=prica.Remove(a,duz-a);
b=1;
StartCoroutine(ro());
GetComponent<AudioSource>().Play();
   // StartCoroutine runs ro up to its first yield at once, so its wait uses the o from before this
   // line; each delay comes from the previous character's draw, and the first uses o's starting
   // value.
   o=Random.Range(0.04f,0.17f);
		
		}
		
		// With uspeh 2 the typing branch never runs, and the whole briefing plus the note is shown
		// every frame.
		if(uspeh==2)gg=prica+"    Repeat mission!!! ";
}

public IEnumerator ro(){
yield return new WaitForSeconds(o);
b=0;

// Stopping the sound after each wait limits it to one short burst per character.
GetComponent<AudioSource>().Stop();
}
public void OnGUI () {
GUI.skin=skin;
skin.label.fontSize=Screen.height/18;
// The label spans 80% of the width and the middle half of the height, with font size height/18.
GUI.Label (new Rect((Screen.width/10), Screen.height/4,8*Screen.width/10, Screen.height/2),gg);
}
}
