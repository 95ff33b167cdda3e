/*
 * Serializable wrapper holding a single LanguageType value in one public field.
 */
using System;
using UnityEngine;

[Serializable]
public class LanguageSerializable
{
	public LanguageType language;
}
