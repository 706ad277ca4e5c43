using UnityEngine;
using UnityEngine.UI;

public class FinishPoint : MonoBehaviour {

	private int ToLevel;
	private int LevelCount;
	public Text CoinsText;
    
	void OnTriggerEnter(Collider other)
    {

        // This fires on any collider that enters the trigger, not only the car.
        PlayerData.Instace.GameWin();

        if (PlayerPrefs.HasKey("ToLevel")){
			ToLevel = PlayerPrefs.GetInt ("ToLevel");
			LevelCount = PlayerPrefs.GetInt ("LevelCount",1);
			if (ToLevel != 0) {
				if (ToLevel <= GameObject.Find ("GAME_SETTINGS").GetComponent<CarToPoint> ().TotalLevelCount) {
					// Unlocks the next level only when this level was the highest unlocked one;
					// replaying an older level keeps the count.
					if(ToLevel == LevelCount) { LevelCount++; }
					PlayerPrefs.SetInt ("LevelCount",LevelCount);
					GameObject.Find ("GAME_SETTINGS").GetComponent<CarToPoint> ().GameWin ();
				} else {
					// This assignment only changes a local field and is not saved.
					ToLevel = 1;
				}
			}
		}
	}
}
