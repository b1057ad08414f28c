// Stand-in for the billing service: the object a shop window sends a purchase to (malisa, sredisa, velisa,
// ekstrisa for the small, big, large and extra pack). No store is reached here, so every purchase answers unpaid:
// the refusal is logged, nothing is granted and no PlayerPrefs entry is written.
using UnityEngine;

public class Billing : MonoBehaviour
{
	void malisa() { Refuse("small pack"); }
	void sredisa() { Refuse("big pack"); }
	void velisa() { Refuse("large pack"); }
	void ekstrisa() { Refuse("extra pack"); }

	void Refuse(string pack)
	{
		Engine.Log("Billing: purchase of the " + pack + " refused, unpaid");
	}
}
