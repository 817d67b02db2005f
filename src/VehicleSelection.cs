/*
 * Drives a vehicle-selection screen whose state lives in PlayerPrefs: "PlayerCash" holds the
 * balance, "Vehicle"+index is 1 when that vehicle is owned, and "currentVehicle" and
 * "UnlockVehicles" record the last choice and the all-owned state. Start restores the last choice,
 * refreshes lock icons and the cash label, then selects that vehicle. UI buttons route through
 * btnEvents by name. Selecting a vehicle sets a slider target, price, stat bars and buy/owned
 * buttons, while Update eases the slider and camera toward it. Buying needs the previous index
 * owned and enough cash.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Per-vehicle stat values copied straight into Image.fillAmount, which Unity keeps between 0 and
/// 1.
/// </summary>
[System.Serializable]
public class VehicleSpecification
{
    public float acceleration;
    public float power;
    public float braking;
    public float suspension;
}

public class VehicleSelection : MonoBehaviour
{
    /// <summary>
    /// Index of the vehicle on display; it indexes set_vehicle_cash, slider_position,
    /// vehicle_specification and vehicles3d, so those arrays must cover every index used.
    /// </summary>
    int current_selected_vehicle;
    public Text your_cash;
    public Text vehicle_cash;
    /// <summary>
    /// Price per vehicle index; lockingUnlocking overwrites an owned vehicle's entry with 0, so its
    /// label then shows 0.
    /// </summary>
    public int [] set_vehicle_cash;
    /// <summary>
    /// Local X position the slider moves to for each vehicle index.
    /// </summary>
    public float [] slider_position;
    public VehicleSpecification[] vehicle_specification;
    public Image acceleration;
    public Image power;
    public Image braking;
    public Image suspension;
    /// <summary>
    /// Saved choice, read once in Start.
    /// </summary>
    int current_vehicle;
    public GameObject slider;
    public GameObject[] vehicles_images;
    public GameObject main_camera;
    public GameObject[] vehicles3d;
    /// <summary>
    /// Point Update eases the slider toward; set by vehicleBtnAction and watchVideoToUnlockVehicle.
    /// </summary>
    private Vector3 target_position;
    public GameObject unlock_previous_panel;

    public GameObject VideoNotAvailableScreen;
    public GameObject NotEnoughCashScreen;
    public GameObject UnlockAllVehiclesButton;



    private void Awake()
    {
       
    }

	// Use this for initialization
	void Start ()
    {        
        // GetInt returns 0 when the key is missing, so a first run starts on vehicle 0.
        current_vehicle = PlayerPrefs.GetInt("currentVehicle");
        if (!PlayerPrefs.HasKey("PlayerCash"))
        {
            PlayerPrefs.SetInt("PlayerCash", 0);
        }

        // Vehicle 0 is marked owned on every start, so the unlock chain always has a starting
        // point.
        PlayerPrefs.SetInt("Vehicle" + 0, 1);
        // Locks are refreshed before vehicleBtnAction because lockingUnlocking sets the slider's
        // buy/owned children whenever any vehicle is owned, and detectVehiclePurchased must then
        // set them for the selected one.
        lockingUnlocking();
        settingPlayerCash();
        vehicleBtnAction(current_vehicle);
     
        CloseVideoNotAvailableScreen();
        CloseNotEnoughCashScreen();
    }

    private void OnEnable()
    {
        RegisterRewardCallBack();
    }

    void RegisterRewardCallBack()
    {
        

    }

    void OnDisable()
    {
        UnRegisterRewardCallBack();
    }

    void UnRegisterRewardCallBack()
    {
      
    }

    void onRewardedVideoCompleted()
    {
        GetCashReward();
    }

    public void settingPlayerCash()
    {
        your_cash.text = PlayerPrefs.GetInt("PlayerCash").ToString();
    }

    /// <summary>
    /// Refreshes lock visuals from PlayerPrefs: owned vehicles hide both overlay children (0 and 1)
    /// of their image and get price 0, locked ones show child 1. For each owned vehicle it also
    /// writes "0" into the slider's price text and shows the owned button (child 2) over the buy
    /// button (child 1), whichever vehicle is selected.
    /// </summary>
    public void lockingUnlocking()
    {
        for (int i = 0; i < vehicles_images.Length; i++)
        {
            if (PlayerPrefs.GetInt("Vehicle" + i) == 1)
            {
                vehicles_images[i].transform.GetChild(0).gameObject.SetActive(false);
                vehicles_images[i].transform.GetChild(1).gameObject.SetActive(false);
                set_vehicle_cash[i] = 0;
                slider.transform.GetChild(0).GetComponentInChildren<Text>().text = "0";
                slider.transform.GetChild(1).gameObject.SetActive(false);
                slider.transform.GetChild(2).gameObject.SetActive(true);
            }
            else
            {
                vehicles_images[i].transform.GetChild(0).gameObject.SetActive(false);
                vehicles_images[i].transform.GetChild(1).gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Dispatches UI buttons by the string passed from the button event; other names do nothing
    /// beyond the debug log. Both video buttons only open the video-not-available screen here and
    /// grant nothing.
    /// </summary>
    public void btnEvents(string name)
    {
        if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject != null ) {
            Debug.Log(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
        }


        if (name == "back")
        {
            SceneController.instance.PreviousScene(); 
        }
        else if (name == "videoCash")
        {
            NoCashRewardForUser();
        }

        else if (name == "videoVehicle")
        {
            Debug.Log("Excuse");
            NoVehicleRewardForUser();
        }
        else if (name == "unlockAll")
        {
            Debug.Log("Perform Unlock all functionality here !!!");
        }
        else if (name == "buy")
        {
            Debug.Log("In Buy calling");
            unlockVehicle(current_selected_vehicle);
        }
        else if (name == "cross")
        {
            unlock_previous_panel.SetActive(false);
        }
        else if (name == "play")
        {
            // Saves the choice so the next Start reopens on it, and hands it to SceneController
            // before the scene change.
            PlayerPrefs.SetInt("currentVehicle", current_selected_vehicle);
            SceneController.instance.vehicleNumber = current_selected_vehicle;
            SceneController.instance.NextScene();
        }
    }

    /// <summary>
    /// Buys vehicle val only when vehicle val-1 is owned: the loop looks for an owned index i with
    /// i+1 == val. Example: val 3 with Vehicle2 owned compares cash with the price; too little
    /// opens NotEnoughCashScreen, otherwise Vehicle3 is marked owned, the price deducted and labels
    /// and locks refreshed. If Vehicle2 is not owned, or val is 0, nothing matches and
    /// unlock_previous_panel opens.
    /// </summary>
    public void unlockVehicle(int val)
    {
        bool isVehiclePanelClose = false;
        for (int i = 0; i < vehicles_images.Length; i++)
        {
            if (PlayerPrefs.GetInt("Vehicle" + i) == 1)
            {
                int valToCheck = i + 1;
                if (valToCheck == val)
                {
                    // The price is taken at current_selected_vehicle, so callers must pass that
                    // same index as val, as both shown callers do.
                    if (PlayerPrefs.GetInt("PlayerCash") < set_vehicle_cash[current_selected_vehicle])
                    {
                        NotEnoughCashScreen.SetActive(true);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("Vehicle" + val, 1);
                        PlayerPrefs.SetInt("PlayerCash", PlayerPrefs.GetInt("PlayerCash") - set_vehicle_cash[current_selected_vehicle]);
                        settingPlayerCash();
                        // Runs after the purchase so the new vehicle's price becomes 0 and the
                        // slider shows the owned button.
                        lockingUnlocking();
                    }
                    isVehiclePanelClose = true;
                }
            }
        }

        // Once the last index is owned, UnlockVehicles is stored; Update reacts by hiding the
        // unlock-all button.
        if (PlayerPrefs.GetInt("Vehicle" + (vehicles_images.Length - 1)) == 1)
        {

            PlayerPrefs.SetInt("UnlockVehicles", 1);
        }

        if (!isVehiclePanelClose)
        {
            unlock_previous_panel.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update () {
        // Hiding the button makes activeInHierarchy false, so this block runs only on the first
        // frame after the flag is set.
        if(PlayerPrefs.GetInt("UnlockVehicles") == 1 && UnlockAllVehiclesButton.activeInHierarchy)
        {
            UnlockAllVehiclesButton.SetActive(false);
            lockingUnlocking();
        }
        // Moves the camera at most 1 unit per frame toward the selected 3D vehicle, so its speed
        // depends on frame rate.
        main_camera.transform.position = Vector3.MoveTowards(main_camera.transform.position, vehicles3d[current_selected_vehicle].transform.position, 1);
        // Lerp by deltaTime*2.5 eases the slider: at 60 fps each frame covers about 4% of the
        // remaining distance, slowing near target_position.
        slider.transform.localPosition = Vector3.Lerp(slider.transform.localPosition, target_position, Time.deltaTime * 2.5f);
    }

    /// <summary>
    /// Selects vehicle val: aims the slider at slider_position[val] keeping its current Y and Z,
    /// shows the price, fills the stat bars and switches the buy/owned button.
    /// </summary>
    public void vehicleBtnAction(int val)
    {        
        target_position = new Vector3(slider_position[val], slider.transform.localPosition.y, slider.transform.localPosition.z);
        vehicle_cash.text = set_vehicle_cash[val].ToString();
        current_selected_vehicle = val;
        settingVehicleProperties(current_selected_vehicle);
        detectVehiclePurchased(val);
    }

    public void settingVehicleProperties(int selectedVehicle)
    {
        acceleration.fillAmount = vehicle_specification[selectedVehicle].acceleration;
        power.fillAmount = vehicle_specification[selectedVehicle].power;
        braking.fillAmount = vehicle_specification[selectedVehicle].braking;
        suspension.fillAmount = vehicle_specification[selectedVehicle].suspension;        
    }

    /// <summary>
    /// Selects val like vehicleBtnAction but targets fixed Y 17 and Z 0; it changes no ownership
    /// itself.
    /// </summary>
    public void watchVideoToUnlockVehicle(int val)
    {
        Debug.Log("XXX:" + val );
        target_position = new Vector3(slider_position[val], 17, 0);
        vehicle_cash.text = set_vehicle_cash[val].ToString();
        current_selected_vehicle = val;
        settingVehicleProperties(current_selected_vehicle);
        detectVehiclePurchased(val);

    }

    /// <summary>
    /// Shows the buy button (child 1) for a locked vehicle and the owned button (child 2) for an
    /// owned one.
    /// </summary>
    void detectVehiclePurchased(int val)
    {
        if (PlayerPrefs.GetInt("Vehicle" + val) == 1)
        {
            slider.transform.GetChild(1).gameObject.SetActive(false);
            slider.transform.GetChild(2).gameObject.SetActive(true);
        }
        else
        {
            slider.transform.GetChild(1).gameObject.SetActive(true);
            slider.transform.GetChild(2).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Tries to buy the selected vehicle through unlockVehicle, so the previous-owned and cash
    /// rules still apply.
    /// </summary>
    public void GetVehicleReward()
    {
        unlockVehicle(current_selected_vehicle);
    }

    public void NoVehicleRewardForUser()
    {
        VideoNotAvailableScreen.SetActive(true);
    }

    /// <summary>
    /// Adds 500 to the saved balance, e.g. 1200 becomes 1700, then refreshes the label.
    /// </summary>
    public void GetCashReward()
    {
        Debug.LogWarning("unity vehicle Selection get reward");
        PlayerPrefs.SetInt("PlayerCash", PlayerPrefs.GetInt("PlayerCash") +  500);
        settingPlayerCash();
    }

    public void NoCashRewardForUser()
    {
        VideoNotAvailableScreen.SetActive(true);
    }

    public void CloseVideoNotAvailableScreen()
    {
        VideoNotAvailableScreen.SetActive(false);
    }

    public void CloseNotEnoughCashScreen()
    {
        NotEnoughCashScreen.SetActive(false);
    }
    
}
