using UnityEngine;

/// <summary>
/// On the train beside PlayerController: opens and closes the doors, and shows the opposite door
/// button.
/// </summary>
public class TrainInputController : MonoBehaviour
{
	public Animator DoorsAnimator;

	public void OpenTrainDoors ()
	{
		DoorsAnimator.SetBool ("OpenDoors", true);
		LevelsUIManager.instance.CloseDoorButton.SetActive (true);
	}

	public void CloseTrainDoors ()
	{
		DoorsAnimator.SetBool ("OpenDoors", false);
		LevelsUIManager.instance.OpenDoorButton.SetActive (true);
	}
}
