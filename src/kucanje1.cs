/*
 * Shows a mission briefing for the level stored under the PlayerPrefs key "nivo2", revealing it
 * one character at a time with a sound per character. Start sets defaults for the stored keys and
 * picks the text, then opens the typing gate after one second. Update re-selects the text every
 * frame and, when the gate and the delay flag allow it, adds one character and starts ro. ro
 * clears that flag after a random pause. OnGUI draws whatever prefix is currently held in gg.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kucanje1 : MonoBehaviour 
{
	
	public string  prica  ;
	public int duz ;
	/// <summary>
	/// a is how many characters are shown so far; b is 1 while ro is still waiting for the pause
	/// before the next character.
	/// </summary>
	public int a , b ;
	public GUISkin skin;
	public float o;
	public string gg;
	public int broj;
	public int ni;
	/// <summary>
	/// 1 means the text is typed out character by character; 2 means the full text is shown at once
	/// with a repeat notice.
	/// </summary>
	private int uspeh  = 1;
	/// <summary>
	/// Stays 0 until Start's one-second wait ends, which holds the typing back until then.
	/// </summary>
	int us;

	// Use this for initialization
	IEnumerator Start () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run stores 1 for this key and
		// for "nivo2" below.
		if(PlayerPrefs.GetInt("uspeh") == 0){ PlayerPrefs.SetInt("uspeh" , 1);}
		uspeh = PlayerPrefs.GetInt("uspeh");

		if(PlayerPrefs.GetInt("nivo2") == 0)
			PlayerPrefs.SetInt("nivo2",1);
		ni = PlayerPrefs.GetInt("nivo2");

		if(ni == 1)
			prica = 
				" The war is continuing in Africa! Romel, the Desert Fox, is leading the attacks and his land forces are frightening " +
				" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";

		if(ni == 2)
			prica =  " As if the tanks weren't enough, we've recieved information that they are bringing in some aircraft as well! Good luck! ";

		if(ni == 3)
			prica =  " We're expecting more pressure from the sky, keep an eye out. ";

		if(ni == 4)
			prica =  " We have a report that the Desert Fox is sending out a fleet of bombarders our way, and with his tanks roaming around you must be careful! ";
	
		if(ni == 5)
			prica =  " Attention soldier! If you successfully complete the mission we will provide you with a tank. We believe it will help you go more aggressive. ";

		if(ni == 6)
			prica =  " Excellent work! We will now give you the promised tank, so that you could work on the offencive as well. Carry on soldier. ";

		if(ni == 7)
			prica =  " Great, you are getting closer to taking the Desert Fox down! Keep it up";

		if(ni == 8)
			prica =  " Our scouts tell us that bombarders have been sent our way. You have to stop them ASAP! ";

		if(ni == 9)
			prica =  " Your next task may be particularly challenging, but it must be done at once. We have faith in you.  ";

		if(ni == 10)
			prica =  " Urgent! A couple of german trucks have been spotted not far from where you are stationed. You must destroy them before it's too late! ";

		if(ni == 11)
			prica =  " Good work, old chap! You're really giving the Germans a tough time. Now we will need you to fight in the sky. You will be assigned an aircraft mission tomorrow. ";

		if(ni == 12)
			prica =  " Ha ha, brilliant! Hope you're enjoying the view of the Sahara desert covered with crushed Nazis from your plane! Keep up the good work ";

		if(ni == 13)
			prica =  " Very good, very good, but we're afraid that the Germans are sending the merseshmits to fight you. SHouldn't be too hard for you, right? Carry on. ";

		if(ni == 14)
			prica =  " Listen up soldier, there are reports of a fleet of merseshmits coming your way. Watch out for them. ";

		if(ni == 15)
			prica =  " Attention! Now that youve crippled the Nazi forces in Sahara it's time to give them the killing blow. These are the last Nazi forces in Sahara. We know you are the only one who could do it! ";
		
		// Any level above 15 shows the bonus label. A level below 1 matches no branch, so prica
		// keeps its previous value.
		if(ni > 15)
			prica = "Bonus level";


		duz = prica.Length;
		yield return new WaitForSeconds(1);
		// Update only starts typing once this is set.
		us = 1;
	}
	
	// Update is called once per frame
	void Update () {


		// The level is read again each frame, so a change to "nivo2" while this is running
		// switches the text and its length.
		ni = PlayerPrefs.GetInt("nivo2");
		if(ni == 1)
			prica = 
				" The war is continuing in Africa! Romel, the Desert Fox, is leading the attacks and his land forces are frightening " +
				" Instructions: Use the bottom left button to shoot and aim by swiping your finger across the right side of the screen. ";
		
		if(ni == 2)
			prica =  " As if the tanks weren't enough, we've recieved information that they are bringing in some aircraft as well! Good luck! ";
		
		if(ni == 3)
			prica =  " We're expecting more pressure from the sky, keep an eye out. ";
		
		if(ni == 4)
			prica =  " We have a report that the Desert Fox is sending out a fleet of bombarders our way, and with his tanks roaming around you must be careful! ";
		
		if(ni == 5)
			prica =  " Attention soldier! If you successfully complete the mission we will provide you with a tank. We believe it will help you go more aggressive. ";
		
		if(ni == 6)
			prica =  " Excellent work! We will now give you the promised tank, so that you could work on the offencive as well. Carry on soldier. ";
		
		if(ni == 7)
			prica =  " Great, you are getting closer to taking the Desert Fox down! Keep it up";
		
		if(ni == 8)
			prica =  " Our scouts tell us that bombarders have been sent our way. You have to stop them ASAP! ";
		
		if(ni == 9)
			prica =  " Your next task may be particularly challenging, but it must be done at once. We have faith in you.  ";
		
		if(ni == 10)
			prica =  " Urgent! A couple of german trucks have been spotted not far from where you are stationed. You must destroy them before it's too late! ";
		
		if(ni == 11)
			prica =  " Good work, old chap! You're really giving the Germans a tough time. Now we will need you to fight in the sky. You will be assigned an aircraft mission tomorrow. ";
		
		if(ni == 12)
			prica =  " Ha ha, brilliant! Hope you're enjoying the view of the Sahara desert covered with crushed Nazis from your plane! Keep up the good work ";
		
		if(ni == 13)
			prica =  " Very good, very good, but we're afraid that the Germans are sending the merseshmits to fight you. SHouldn't be too hard for you, right? Carry on. ";
		
		if(ni == 14)
			prica =  " Listen up soldier, there are reports of a fleet of merseshmits coming your way. Watch out for them. ";
		
		if(ni == 15)
			prica =  " Attention! Now that youve crippled the Nazi forces in Sahara it's time to give them the killing blow. These are the last Nazi forces in Sahara. We know you are the only one who could do it! ";
		
		if(ni > 15)
			prica = "Bonus level";


		duz = prica.Length;

	// A character is added only when no pause is pending, text remains, the mode is 1 and the
	// start delay has passed.
	if(b == 0 && a < duz && uspeh == 1 && us == 1){
				a++;
		// Removing everything from index a onward keeps the first a characters. For example, with
		// a length of 10 and a at 3, Remove(3, 7) leaves three characters.
		gg = prica.Remove(a , duz - a);
		b = 1;
			// ro runs up to its first wait inside this call, so it uses the previous value of o.
			// The new random value set below applies to the next character. On the first step, o
			// still holds its serialized value.
			StartCoroutine(ro());
			gameObject.GetComponent<AudioSource>().Play();
				o =  Random.Range(0.04f , 0.17f);
		}

		if(uspeh == 2){
			// In mode 2 this overwrites gg every frame with the whole text, so nothing is typed.
			gg = prica + "    Repeat mission!!! ";
		}

	}

	/// <summary>
	/// Ends the pause by clearing b so that Update can add the next character. It also stops the
	/// sound started for this character.
	/// </summary>
	IEnumerator ro() {
		yield return new  WaitForSeconds(o);
		b = 0;
		gameObject.GetComponent<AudioSource>().Stop();
	}

	void OnGUI(){
		GUI.skin = skin;
		// This changes the label font on the shared skin asset, scaling it to one eighteenth of
		// the screen height.
		skin.label.fontSize = Screen.height/18;
		// The label spans the middle 80% of the width and the middle half of the height.
		GUI.Label(new Rect( Screen.width/10 , Screen.height/4 , 8*Screen.width/10 , Screen.height/2), gg);
	}

}
