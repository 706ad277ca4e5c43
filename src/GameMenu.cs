/*
 * Main menu. It starts the level-select scene and shows the about-us button only when the kefu
 * switch allows it. Exit takes two presses: the first Escape or exit tap calls ShowExit(false) and
 * starts a timer in Update, a second press within five seconds calls ShowExit(true), and after
 * five seconds the timer resets.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMenu : MonoBehaviour
{
    public Button _btnAboutUs;
    public Button _btnExit;

    public GameObject _aboutUsPanel;

    /// <summary>
    /// 两次点击时间间隔不得超过这个时间
    /// </summary>
    private const float IntervalTime = 5.0f;

    /// <summary>
    /// Zero means no first press is waiting; Update increases it only while _canCount is set.
    /// </summary>
    private float _elapsedTime;
    private bool _canCount;

    void Awake()
    {
    }
    void Start ()
    {
        CheckToShowAboutUs();

        
        LorroFenAdManager.Instance.ShowInterstitial("main");
    }


    public void StartLevel()
    {
        Time.timeScale = 1;
        Application.LoadLevel(2);
        GameObject.Find("Camera").GetComponent<AudioSource>().Play();
    }

    public void ExitGame()
    {
        if (_elapsedTime == 0)
        {
            _canCount = true;
            LorroFenAdManager.Instance.ShowExit(false);
        }
        else if (_elapsedTime < IntervalTime)
        {
            LorroFenAdManager.Instance.ShowExit(true);
            _canCount = false;
            _elapsedTime = 0;
        }
    }

   void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (_elapsedTime == 0)
            {
                _canCount = true;
                LorroFenAdManager.Instance.ShowExit(false);
            }
            else if (_elapsedTime < IntervalTime)
            {
                LorroFenAdManager.Instance.ShowExit(true);
                _canCount = false;
                _elapsedTime = 0;
            }
        }

        if (_canCount)
        {
            _elapsedTime += Time.deltaTime;
        }

        // Example: a press at 0 s and another at 3 s confirm the exit, but after waiting 6 s the
        // timer resets and the next press counts as a first press again.
        if (_elapsedTime > IntervalTime)
        {
            _canCount = false;
            _elapsedTime = 0;
        }
    }


   public void ExitGames()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            LorroFenAdManager.Instance.ShowExit();
        }

    }

    private void CheckToShowAboutUs()
    {
        if (LorroFenAdManager.Instance.CanShowSwich("kefu"))
        {
            _btnAboutUs.gameObject.SetActive(true);
        }
        else
        {
            _btnAboutUs.gameObject.SetActive(false);
        }
    }

    public void OnClick_btnAboutUs()
    {
        _aboutUsPanel.SetActive(true);
    }
}
