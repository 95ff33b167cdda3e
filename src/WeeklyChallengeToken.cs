/*
 * Serializable pair of scene objects: a token and its question mark.
 */
using System;
using UnityEngine;

[Serializable]
public class WeeklyChallengeToken
{
	public GameObject token;
	public GameObject questionMark;
}
