/*
 * Holds a level's task list and the index of the active task, which is -1 before the first task
 * starts.
 */
using UnityEngine;
using System;

[Serializable]
public class Level
{
	public Task[] m_Tasks;
	public GameObject[] m_TaskObjects;
	public int currentTaskNo=-1;

	/// <summary>
	/// This is true only at the final slot, which SetTasks fills with Task.none. isACharacter
	/// covers a Task.none at any earlier slot.
	/// </summary>
	public bool areAllTasksComplete{
		get{ 
			return ((m_Tasks != null) && (currentTaskNo>-1)&&(m_Tasks[currentTaskNo] == Task.none) && (currentTaskNo == m_Tasks.Length - 1));
		}
	}

	public bool isACharacter{
		get{ 
			return ((m_Tasks != null)&&(currentTaskNo>-1)&&(m_Tasks[currentTaskNo] == Task.none) && !(currentTaskNo == m_Tasks.Length - 1));
		}
	}

	public void InitializeLevel(){
		currentTaskNo=-1;
	}
}
