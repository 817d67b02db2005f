 /*
  * Starts loading the scene after the current one in the build order asynchronously, as soon as
  * this object starts.
  */
 using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

 

public class LoadingController : MonoBehaviour {
    public Transform trainTransform; 
	AsyncOperation async;

    // Use this for initialization
    IEnumerator Start()
    {
		async =  SceneManager.LoadSceneAsync (SceneController.instance.getSceneNumber() +1);
		yield return async; 
    }

}
