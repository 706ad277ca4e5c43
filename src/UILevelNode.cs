/*
 * A level button inside a horizontal scroll page. Its level id is the page group times 10 plus
 * nodeIndex, and it shows that id and the saved record. It fades and disables itself when the id
 * is above the saved LevelCount, and a click stores ToLevel and loads scene 3.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;



public class UILevelNode : MonoBehaviour {
    /// <summary>
    /// 当前的小关卡的ID
    /// </summary>
    public int nodeIndex;

    /// <summary>
    /// 保存的纪录
    /// </summary>
    public Text textRecord;

    /// <summary>
    /// 显示关卡的文字
    /// </summary>
    public Text textLevel;


    private const string ID_LEVEL_COUNT = "LevelCount";

    /// <summary>
    /// 当前的关卡
    /// </summary>
    public int levelId {
        get; set;
    }

    private CanvasGroup _canvasGroup;

    void Awake() {
        _canvasGroup = this.GetComponent<CanvasGroup>();

        //添加监听事件
        GetComponent<Button>().onClick.AddListener(OnClickPlay);

        //当前是第几个横向滚动条
        UIHorizontalScrollItem _scrollItem = GetComponentInParent<UIHorizontalScrollItem>();
        //获得关卡ID  暂时认为没10个横向滚动条
        levelId = _scrollItem.group * 10 + nodeIndex;


        textLevel.text = levelId.ToString();

        textRecord.text = GameManager.instance.GetLevelRecordString(levelId);

    }


    void Start() {
        // Same unlock rule as LevelMenu: a missing or zero LevelCount opens only level 1, and any
        // level above it is shown at 30% opacity and cannot be pressed.
        int levelCount = PlayerPrefs.HasKey(ID_LEVEL_COUNT) ? PlayerPrefs.GetInt(ID_LEVEL_COUNT) : 1;

        if (levelCount == 0) {
            //如果是0  则从1开始
            levelCount = 1;
        }

        if (levelId > levelCount) {
            _canvasGroup.alpha = 0.3f;

            _canvasGroup.interactable = false;
        } else {
            _canvasGroup.alpha = 1;
            _canvasGroup.interactable = true;
        }
 
    }

    void Update() {

    }

    public void OnClickPlay()
    {
        PlayerPrefs.SetInt("ToLevel", levelId);

        Application.LoadLevel(3);

        LorroFenAdManager.Instance.HideBanner();

    }

}
