/*
 * Sets up and judges one level run. Awake reads ToLevel and MyCar, adds the level to the
 * comma-separated PlayedLevel list, places the chosen car at the level's StartPoint, points the
 * controls and all three cameras at it, and moves the finish Cube to FinishPoint. Update handles
 * pause, the life slider and the crash limit. GameWin and GameOver each run at most once because
 * of canWin and canLose. Resurrect resets the crash count and returns the car to the position
 * stored in ResurgenceDate.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class CarToPoint : MonoBehaviour
{
    public GameObject[] Car;
    public GameObject Cube;
    public int TotalLevelCount;

    public int ToLevel;//当前要进入的关卡数

	private GameObject LevelStartPoint;
	private GameObject LevelFinishPoint;
	private int MyCar;// the car chosen in the showroom

    public GameObject panelFailed;

    public GameObject panelSucess;

	public Button resurgeneButton;

	public Slider carLife;

	/// <summary>
	/// Crash limit. The life slider shows TempCrash minus the crash count, so with a limit of 20
	/// and 5 crashes it reads 15.
	/// </summary>
	public int TempCrash = 20;

    // 关卡完成面板
    [Header("Level Finish Panels")]
    public GameObject PanelBack;
    /// <summary>
    /// Each flag is cleared by its own outcome and blocks that outcome from firing again; Escape
    /// pauses only while both are still true.
    /// </summary>
    private bool canWin = true;
    private bool canLose = true;
    

    void Awake()
    {
        panelSucess.SetActive(false);
        panelFailed.SetActive(false);
        
		Time.timeScale = 1;

	    ShowResurgeneButton();



		// On the very first launch only ToLevel is written, and the car, the cameras and the
		// finish point are left unset.
		if (!PlayerPrefs.HasKey("ToLevel")) {
			PlayerPrefs.SetInt("ToLevel",1);
		}
		else
		{
			///当前关卡是设置场景前主菜单设置进来的
			this.ToLevel = PlayerPrefs.GetInt("ToLevel");
			this.MyCar = PlayerPrefs.GetInt("MyCar");

	 
			if (!PlayerPrefs.HasKey("PlayedLevel")) {
				UnityEngine.Debug.Log("Yeni Oluşturuldu");
				// Every entry is followed by a comma, as in "3,7,", which LevelMenu splits to mark
				// levels already played.
				PlayerPrefs.SetString("PlayedLevel",this.ToLevel+",");
			}
			 
			else 
			{
				// Matches the whole entry, so "12," does not count level 1 or 2 as present.
				if(("," + PlayerPrefs.GetString("PlayedLevel")).IndexOf("," + this.ToLevel + ",") < 0)
				{
					UnityEngine.Debug.Log("Ustune eklendi: "+PlayerPrefs.GetString("PlayedLevel"));
					string s = PlayerPrefs.GetString("PlayedLevel");
					PlayerPrefs.SetString("PlayedLevel",s+this.ToLevel+",");
				}
			
			}

			LevelStartPoint = GameObject.Find ("LevelPoints/Level_" + ToLevel + "/StartPoint");
		    ///让当前车型显示
            Car[MyCar].SetActive(true);
			///////将当前的车跟左右箭头的功能关联起来
            GameObject.Find("ControlUI/Control_Gas").GetComponent<StopCheck>().target = Car[MyCar].transform;
			GameObject.Find("ControlUI/Control_Brake").GetComponent<StopCheck>().target = Car[MyCar].transform;
            

			///////////////////////////摄像头跟随汽车///////////////////////////
			Camera.main.GetComponent<CamSmoothFollow> ().target = Car[MyCar].transform.GetChild (0);
			Camera.main.GetComponent<CamSmoothFollow_2> ().target = Car[MyCar].transform.GetChild (1);
			Camera.main.GetComponent<CamSmoothFollow_3> ().target = Car[MyCar].transform.GetChild (0);

			Car [MyCar].transform.position = LevelStartPoint.transform.position;
			Car [MyCar].transform.rotation = LevelStartPoint.transform.rotation;


			LevelFinishPoint = GameObject.Find ("LevelPoints/Level_" + ToLevel + "/FinishPoint");
			Cube.transform.position = LevelFinishPoint.transform.position;
			Cube.transform.rotation = LevelFinishPoint.transform.rotation;
		}
    }

    void Update()
    {
        // The pause toggle is ignored once the run has been won or lost.
        if(Input.GetKeyUp(KeyCode.Escape) && canWin && canLose)
        {
            if(PanelBack.activeSelf == false)
            {
                Pause();
            }
            else
            {
                Continue();
            }
        }

		//这个默认为20个
		carLife.value = TempCrash - PlayerPrefs.GetInt("tempCrash");
		///////////////////////////////
		if (PlayerPrefs.GetInt ("tempCrash") == TempCrash && canWin) {
			this.GameOver ();
		}

    }

    public void Pause()
    {
        PanelBack.SetActive(true);
        // Time is slowed to 0.01 rather than stopped, so the game still moves slightly while the
        // pause panel is open.
        Time.timeScale = 0.01f;

        LorroFenAdManager.Instance.ShowInterstitial("pause");

    }


    public void GameWin()
    {
        if(!canWin)
        {
            return;
        }


        Time.timeScale = 0.05f;
        panelSucess.SetActive(true);

        LorroFenAdManager.Instance.ShowInterstitial("end");

        canWin = false;
        // The record is the fastest time. It is written when none exists yet (0) or the new time
        // is lower; for example, a record of 45 and a run of 38.7 stores 38.
        int curLevel = GameManager.instance.curLevel;

        int curLevelRecord = GameManager.instance.GetLevelRecord(curLevel);

        int levelCount = PlayerPrefs.HasKey("LevelCount") ? PlayerPrefs.GetInt("LevelCount") : 1;

        if (curLevel > levelCount)
        {
            PlayerPrefs.SetInt("LevelCount",curLevel);
        }

        if (curLevelRecord == 0 || GameManager.instance.runTime < curLevelRecord)
        {
            PlayerPrefs.SetInt("LevelRecord"+ curLevel, (int)GameManager.instance.runTime);
        }


        LorroFenAdManager.Instance.FinishLevel(LorroFenUmengId.CurLevelId);
    }
    public void GameOver()
    {
        if(!canLose)
        {
            return;
        }
        Time.timeScale = 0.05f;
        panelFailed.SetActive(true);

        LorroFenAdManager.Instance.ShowInterstitial("end");


        canLose = false;

        LorroFenAdManager.Instance.FailLevel(LorroFenUmengId.CurLevelId);
    }

    ///下一关卡
    public void Next()
    {
        GameObject.Find("Cube").GetComponent<FinishPoint>().enabled = true;
        Time.timeScale = 1;
        int next = GameManager.instance.curLevel + 1;
        // Level 40 is the last one; on it, Next only re-enables the finish script and resets time.
        if (next <= 40) {
			PlayerPrefs.SetInt ("ToLevel",next);
			Application.LoadLevel (3);
		}
    }

    public void Retry()
    {
        GameObject.Find("Cube").GetComponent<BoxCollider>().isTrigger = true;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void ExitToStart()
    {
        Time.timeScale = 1;
        Application.LoadLevel(1);
    }

    public void Yes()
    {
        Time.timeScale = 1;
       
        Application.LoadLevel(2);
    }

    public void Continue()
    {
        Time.timeScale = 1;
        PanelBack.SetActive(false);
    }

	public void ResurrctionCar()
	{
	    if (LorroFenAdManager.Instance.HaveVideo("gift") && PlayerData.Instace.CanResurgence)
	    {
	        LorroFenAdManager.Instance.PlayLorroFenVideo(1, "gift",
	            (int succ) =>
	            {
	                Resurrect();
	            }
	            );
	    }


	    if (!LorroFenAdManager.Instance.HaveVideo("gift") && PlayerData.Instace.CanResurgence)
	    {
	        LorroFenAdManager.Instance.PlayLorroFenVideo(1, "gift",
	            (int succ) =>
	            {
	                Resurrect();
	            }
	            );
	    }

	}

	private void Resurrect() {
		Time.timeScale = 1;
		panelFailed.SetActive(false);
		// The crash count returns to zero and canLose is set again so a later loss can fire;
		// canWin is left as it was.
		PlayerPrefs.SetInt ("tempCrash",0);
		PlayerPrefs.Save ();
		canLose = true;
		// The car is deactivated while it is moved and its velocities are zeroed, and
		// WaitToActiveCar re-enables it 0.1 s later so it restarts from rest.
		Car [MyCar].SetActive (false);
		Car [MyCar].transform.position = ResurgenceDate.Instance.ResurrectionPosition;
		Car [MyCar].transform.rotation = ResurgenceDate.Instance.ResurrectionRotation;
		Rigidbody r = Car [MyCar].GetComponent<Rigidbody> ();
		r.velocity = Vector3.zero;
		r.angularVelocity = Vector3.zero;
		   
		StartCoroutine (WaitToActiveCar (0.1f));
	    PlayerData.Instace.ResurgenceSuccess();

	}

    IEnumerator WaitToActiveCar(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Car[MyCar].SetActive(true);
    }

	public void ShowResurgeneButton()
	{
        // The button is enabled only when the incentive_ad switch is on and PlayerData still
        // allows a resurgence; this check runs only from Awake.
        if (LorroFenAdManager.Instance.CanShowSwich("incentive_ad") && PlayerData.Instace.CanResurgence)
	    {
	        resurgeneButton.interactable = true;
	        
	    }
	    else
	    {
	        resurgeneButton.interactable = false;
	    }


	}
}
