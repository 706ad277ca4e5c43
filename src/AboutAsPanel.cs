/*
 * Drives the about panel: Start shows the stored version name, and the click handlers open a web
 * page or pass fixed contact values to the ad manager singleton for messaging, email and phone
 * actions, while the back handler hides the panel.
 */
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;


public class AboutAsPanel : MonoBehaviour {
    public Text textVersion;

    public Button _lorroFenButton;

    public Button _qqButton;

    public Button _emailButton;

    public Button _phoneButton;

    public Button _backButton;

    public Button _btnAboutUs;

    public GameObject _fiveStarWind;

    // Use this for initialization
    void Start() {
        textVersion.text = PlayerData.VersionName;
    }

    // Update is called once per frame
    void Update() {

    }

    public void OnClick_lorroFenButton()
    {
        Application.OpenURL(
            "http://jump.example/WeChat/?k=YOUR_LINK_KEY&i=556");

    }

    public void OnClick_qqButtonn() {
        string qqNum = "10000000";
        LorroFenAdManager.Instance.SkipQQ(qqNum);
    }

    public void OnClick_emailButton() {
        LorroFenAdManager.Instance.OpenEmail();
    }

    public void OnClick_phoneButton()
    {
        string phoneNum = "000000000000";

        LorroFenAdManager.Instance.CallPhone(phoneNum);


    }

    public void OnClick_backButton() {
        // Only deactivates this object, so reopening the panel does not run Start again and the
        // version text stays as first set.
        this.gameObject.SetActive(false);
    }
}
