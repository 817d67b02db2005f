/*
 * Picks one of several scene environments and its skybox for the current level, and keeps a single
 * GameController in a static instance. LevelsController calls LockEnvironment at level start;
 * currentEnvironment locks one on demand from the level table if none is set yet.
 */
using UnityEngine;

/// <summary>
/// RateUs stores the RateUs key that LevelsController.RateUs checks with HasKey, so once it is set
/// the rate-us screen is no longer offered.
/// </summary>
public class GameConstants{
	public static void RateUs(){
		PlayerPrefs.SetInt ("RateUs", 1);
	}
	public static void Game1(){

	}
	public static void Game2(){

	}
	public static void Game3(){
		
	}
}

public class GameController : MonoBehaviour
{
	public static GameController instance;
	public GameObject[] GameEnvironments;
	public Material[] GameSkyboxes;

	[HideInInspector]
	public int envNumber;
	public PlayerController m_playerController;
	[HideInInspector]
	public LevelsController m_levelController;
	public EVP.VehicleCameraController m_VehicleCameraController;
	bool shouldDestroyOnLoad=true;

	void Awake ()
	{
		MakeSingleton ();
		m_levelController = GetComponentInChildren<LevelsController> (true);
	}
		
	/// <summary>
	/// The newest instance wins: the object holding the old instance is destroyed and this one
	/// takes the static slot.
	/// </summary>
	public void MakeSingleton ()
	{
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (instance.gameObject);
			instance = this;
		}
	}

	public void MakeSingleton (bool _shouldDestroyOnLoad)
	{
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (instance.gameObject);
			instance = this;
		}
		ShouldDestroyOnLoad = _shouldDestroyOnLoad;
	}

	public bool ShouldDestroyOnLoad{ get { return shouldDestroyOnLoad; }

		// Setting false calls DontDestroyOnLoad; setting true later only changes the stored flag,
		// and nothing here reverses that call.
		set{ 
			shouldDestroyOnLoad = value;
			if (!shouldDestroyOnLoad) {
				DontDestroyOnLoad (gameObject);
			}
		}
	}

	void Start ()
	{  
	}


	void Update ()
	{

	}

	public GameObject currentEnvironment {
		get{ 
			// envNumber is 1-based and 0 or less means nothing is locked yet, so the value comes
			// from the level table; current level 2 reads EnvNoForEachLevel[1].
			if (envNumber <= 0) {
				LockEnvironment (m_levelController.EnvNoForEachLevel [SceneController.instance.currentLevel - 1]);
			}
			return GameEnvironments [envNumber - 1];
		}
	}

	/// <summary>
	/// Only the entry at envNumber - 1 is activated and given its skybox. A number outside 1 to
	/// Length leaves every environment off and the skybox unchanged.
	/// </summary>
	public void LockEnvironment(int _envNo){
		envNumber = _envNo;
		for (int i = 0; i < GameEnvironments.Length; i++) {
			if (i == envNumber - 1) {
				GameEnvironments [i].SetActive (true);
				RenderSettings.skybox = GameSkyboxes [i];
			} else {
				GameEnvironments [i].SetActive (false);
			}
		}

		// Environment 3 also mutes the traffic ambiance.
		if (envNumber==3) {
			SoundManager.instance.TrafficAmbiance.mute = true;
		}
	}
}
