/*
 * Links one ScreenName to the object that shows that screen.
 */
using System;
using UnityEngine;

[Serializable]
public class DialogScreen
{
	public ScreenName _ScreenName;
	public GameObject ScreenObject;
}
