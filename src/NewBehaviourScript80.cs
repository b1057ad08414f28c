/*
 * Activates entries of spaw in fifteen timed steps separated by fourteen waits. The first step
 * turns on entries 0 to 4. Each later step turns off a longer leading run and turns on the next
 * five. Each wait is 150 minus a, where a starts at 80 times one less than the saved nivoo.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NewBehaviourScript80 : MonoBehaviour
{
   public GameObject[] spaw;
   public Transform oro;
     public int a = 0;
   
	public int nio;
	public  int novac;
	public virtual IEnumerator Start()
	{ 
	 // novac and nio are copied from PlayerPrefs. The timing below rereads nivoo rather than using
	 // nio.
	 novac=PlayerPrefs.GetInt("novac1");
		nio = PlayerPrefs.GetInt("nivoo");
		
		yield return new WaitForSeconds(.1F);
		// Level 1 gives 0, level 2 gives 80, and a missing key, read as 0, gives -80.
		a = 80*(PlayerPrefs.GetInt("nivoo")-1);
		// Only this for statement is the loop body. The wait below runs once, after the loop.
		for (int i = 0;i < spaw.Length;i += 1)
			if (i<5)spaw[i].active = true;
			
			// Level 2 example: a of 80 gives a 70 s wait. a then becomes -70, so the next wait is
			// 220 s, after which a resets to 0 and every wait is 150 s.
			yield return new WaitForSeconds(150-a);
			// A positive a drops by 150 and can go negative, which lengthens the next wait. A
			// value of zero or below resets to 0.
			if (a>0) a = a - 150;
			else a=0;
			// Every loop stops at spaw.Length, so a shorter array just skips the indexes it lacks.
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<2)spaw[i].active = false;
			if (i>4&&i<10)spaw[i].active = true;
			}
				yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<4)spaw[i].active = false;
			if (i>9&&i<15)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<6)spaw[i].active = false;
			if (i>14&&i<20)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<10)spaw[i].active = false;
			if (i>19&&i<25)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<12)spaw[i].active = false;
			if (i>24&&i<30)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<16)spaw[i].active = false;
			if (i>29&&i<35)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<20)spaw[i].active = false;
			if (i>34&&i<40)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<25)spaw[i].active = false;
			if (i>39&&i<45)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<30)spaw[i].active = false;
			if (i>44&&i<50)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<33)spaw[i].active = false;
			if (i>49&&i<55)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<35)spaw[i].active = false;
			if (i>54&&i<                 60)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<36)spaw[i].active = false;
			if (i>59&&i<65)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<40)spaw[i].active = false;
			if (i>64&&i<70)spaw[i].active = true;
			}
			yield return new WaitForSeconds(150-a);
			if (a>0) a = a - 150;
			else a=0;
			for (int i = 0;i < spaw.Length;i += 1)
			{
			if (i<43)spaw[i].active = false;
			// The last step activates every entry from 70 to the end of the array.
			if (i>69)spaw[i].active = true;
			}
			
	}
}
