/*
 * Fills in the success panel each time it is enabled, showing the run time, the level record and
 * the rank percentage for this time.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISucessPanel : MonoBehaviour {
    public Text txtTime;

    public Text txtRecord;

    public Text txtTime2;

    public Text txtPercent;

    public Image imageProgress;


    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    void OnEnable() {
        string s = GameManager.instance.curTimeString;
        txtTime.text = s;

        txtTime2.text = s;

        txtRecord.text = GameManager.instance.curLevelRecordString;

        int percent = RankManager.instance.GetRank(GameManager.instance.curLevel, (int)GameManager.instance.runTime);
        txtPercent.text = percent + "%";


        // Treats the rank as a percentage, so a rank of 73 fills the bar to 0.73.
        imageProgress.fillAmount = percent / 100f;
    }
}
