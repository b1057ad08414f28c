/*
 * Serializable sliding settings: speed 15, sideways control 1 and speed control 0.4, switched by
 * enabled.
 */
using UnityEngine;

[System.Serializable]
public class CharacterMotorSliding
{
	public bool enabled = true;
	
	public float slidingSpeed = 15;
	public float sidewaysControl = 1.0f;
	public float speedControl = 0.4f;
}
