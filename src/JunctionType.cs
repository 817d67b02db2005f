/*
 * Holds per-junction turn settings; turn_index -1 and TurnDirection.none mark a junction with no
 * turn set.
 */
using System;
using UnityEngine;

[Serializable]
public class JunctionProperties
{
	public int turn_index = -1;
	public TurnDirection m_turnDirection = TurnDirection.none;
}

public class JunctionType : MonoBehaviour
{
	[HideInInspector]
	public bool shouldTurn;
	public JunctionProperties m_junctionProperties=new JunctionProperties();
}
