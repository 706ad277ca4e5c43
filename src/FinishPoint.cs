/*
 * Trigger on the finish cube that wins the level when the car enters it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinishPoint : MonoBehaviour {

	private int ToLevel;
	private int LevelCount;
	public Text CoinsText;
    
	void OnTriggerEnter(Collider other)
    {

        // Only the car wins, and only once: the script is disabled after the first win.
        if (!enabled || other.GetComponentInParent<CarState>() == null) {
            return;
        }
        enabled = false;
        PlayerData.Instace.GameWin();

        if (PlayerPrefs.HasKey("ToLevel")){
			ToLevel = PlayerPrefs.GetInt ("ToLevel");
			LevelCount = PlayerPrefs.GetInt ("LevelCount",1);
			// When ToLevel is the highest unlocked level, LevelCount goes up by one: finishing
			// level 4 with LevelCount 4 unlocks level 5. Replaying a lower level leaves it
			// unchanged, and levels above TotalLevelCount do not win.
			if (ToLevel != 0) {
				if (ToLevel <= GameObject.Find ("GAME_SETTINGS").GetComponent<CarToPoint> ().TotalLevelCount) {
					if(ToLevel == LevelCount) { LevelCount++; }
					PlayerPrefs.SetInt ("LevelCount",LevelCount);
					GameObject.Find ("GAME_SETTINGS").GetComponent<CarToPoint> ().GameWin ();
				} else {
					ToLevel = 1;
				}
			}
		}
	}
}
