/*
 * Every level button carries this script with its own CurrentLevelCount. Awake locks the button
 * when that number is above the saved LevelCount; otherwise it labels the button and switches to
 * the entered sprite if PlayedLevel lists the level. A click stores ToLevel, plays a simulated
 * progress bar and then loads scene 4.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelMenu : MonoBehaviour {
	public int CurrentLevelCount;
	public Sprite LockedLevelSprite;
	public Sprite EnteredLevelSprite;
	public GameObject objLoadingPanel;

    /// <summary>
    ///返回上一级  
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) )
        {
            Application.LoadLevel(1);
        }
    }

    public static int IntParseFast(string value)
	{
		// Expects digits only. The empty entry after the final comma gives 0, which matches no
		// level; "12" gives 10*1+2 = 12.
		int result = 0;
		for (int i = 0; i < value.Length; i++)
		{
			char letter = value[i];
			result = 10 * result + (letter - '0');
		}
		return result;
	}
	void Awake(){
		// A missing or zero LevelCount is treated as 1, so level 1 is always open.
		if (!PlayerPrefs.HasKey ("LevelCount") || PlayerPrefs.GetInt("LevelCount") == 0) {
			PlayerPrefs.SetInt ("LevelCount", 1);
		}
		if (PlayerPrefs.HasKey ("LevelCount")) {
			int levelCount = PlayerPrefs.GetInt ("LevelCount");
			if (this.CurrentLevelCount > levelCount) {
				this.gameObject.GetComponent<Image> ().sprite = this.LockedLevelSprite;
				this.gameObject.GetComponentInChildren<Text> ().text = "X";
				this.gameObject.GetComponent<Button> ().enabled = false;
			} else {
			    //从1开始
				this.gameObject.GetComponentInChildren<Text> ().text = this.CurrentLevelCount.ToString ();
					
				if (PlayerPrefs.HasKey("PlayedLevel"))
				{
					string PlayedLevel = PlayerPrefs.GetString("PlayedLevel");
					string[] levels = PlayedLevel.Split(',');
					foreach(string level in levels)
					{
						int levelNumber = IntParseFast(level);
						if(levelNumber == this.CurrentLevelCount)
						{
							this.gameObject.GetComponent<Image> ().sprite = this.EnteredLevelSprite;
						}
					}
				}
			}
		}
	}

	public void ToLevel(){
        GameObject.Find ("Camera").GetComponent<AudioSource> ().Play ();
		PlayerPrefs.SetInt ("ToLevel",this.CurrentLevelCount);
		StartCoroutine(LoadingPanel());
     
	}


	IEnumerator LoadingPanel(){
        UnityEngine.Debug.Log("Loading Panel");
		objLoadingPanel.SetActive (true);
		int rndA = Random.Range (1, 60);
		int rndB = Random.Range (70, 80);
		int rndC = Random.Range (80, 90);
		int rndD = Random.Range (90, 95);
		// The upper bound is drawn again on every check, so the last value shown falls between 94
		// and 98. The bar waits 0.02 s per step and an extra second at each of four randomly
		// chosen steps.
		for(int i = 0; i < Random.Range(95, 100); i++){
			objLoadingPanel.GetComponentInChildren<Slider> ().value = i;
			objLoadingPanel.GetComponentInChildren<Slider>().GetComponentInChildren<Text>().text = "% "+i.ToString();
			if(i == rndA || i == rndB || i == rndC || i == rndD){
				yield return new WaitForSeconds(1f);
			}
			yield return new WaitForSeconds(0.02f);

		}

        DontDestroyOnLoad(GameObject.Find("AdmobInterstitial"));
        Application.LoadLevel(4);
		
		
	}
}
