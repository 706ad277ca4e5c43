/*
 * Shop panel reached through a cached singleton, which is found even while inactive. Show
 * activates the panel, and its child button "_btnHide" deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopDialog : MonoBehaviour
{

    private Button _btnHide;

    //------------------------单例
    private static ShopDialog _Instance;
    public static ShopDialog instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = FindObjectOfType<ShopDialog>(true);
            }
            return _Instance;
        }
    }
    // Use this for initialization
    void Start()
    {
        // Needs a child named exactly "_btnHide". Without it, Find returns null and GetComponent
        // throws.
        _btnHide = transform.Find("_btnHide").GetComponent<Button>();

		_btnHide.onClick.AddListener (() => {
			OnBtnClick(_btnHide);
		});


    }


    // Update is called once per frame
    void Update()
    {

    }

	#region method
    /// <summary>
    /// 显示对话框
    /// </summary>
    public void Show()
    {
        this.gameObject.SetActive(true);
    }
    
	#endregion

	#region button click
    /// <summary>
    /// 按钮回调函数
    /// </summary>
    /// <param name="btn"></param>
    private void OnBtnClick(Button btn)
    {

        // Compares by reference. Only _btnHide is handled, so any other button passed in does
        // nothing.
        if(btn == this._btnHide)
        {
            this.gameObject.SetActive(false);
        }

    }
    #endregion
}
