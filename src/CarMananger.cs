/*
 * Runs the car showroom. The children of this transform are the car models and index selects one
 * of them; a value of 3 under the PlayerPrefs key "Car"+index marks that car as owned. Browsing
 * hides every child, shows the child at index, updates the arrow buttons and then the lock state.
 * Buying spends MyCoins when the player has enough, and starting saves index as MyCar for the
 * gameplay scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CarMananger : MonoBehaviour
{
    public static CarMananger Instance;
    public Text MyCoins;
    public Text CarSellMoney;
    public Text TiShiText;

    /// <summary>
    /// Price of each car, indexed like the child models, so CarMoney[index] must exist for every
    /// index the arrows can reach.
    /// </summary>
    public int[] CarMoney;

    public GameObject[] CarArrayPrefabs;

    public int index = 0;

    public Button Right;
    public Button Left;
    public Button BuyButton;
    public Button UpGrade;
    public Button StartGame;

    public GameObject Lock;
    public GameObject TiShiPanel;
    void Awake()
    {
        Instance = this;
        // A missing MyCoins key reads as 0, so a new player sees 0 coins.
        MyCoins.text = PlayerPrefs.GetInt("MyCoins").ToString();
        IsHaveThisCar();
    }

    //下一辆车
    public void OnNextButtonClick()
    {
        // There are no bounds checks here, so the left and right buttons hidden by ShowArrowButtons
        // are what keep index inside the child range.
        index++;
        HideAllCars();
        transform.GetChild(index).gameObject.SetActive(true);
        IsHaveThisCar();
    }

    //上一辆车
    public void OnPreButtonClick()
    {
        index--;
        HideAllCars();
        transform.GetChild(index).gameObject.SetActive(true);
        IsHaveThisCar();
    }

    public void IsHaveThisCar()
    {
        // Any stored value other than 3 counts as locked, including the default 0 for a car that
        // was never bought.
        if (PlayerPrefs.GetInt("Car" + index) == 3)
        {
            IsHaveCar(true);
            LockLose();
        }
        else
        {
            Lock.SetActive(true);
            CarSellMoney.text = CarMoney[index].ToString();
            LockOn();
        }
    }

    //汽车出售按钮不活动
    public void LockOn()
    {
        UpGrade.interactable = false;
        StartGame.interactable = false;

    }

    //汽车出售按钮活动
    public void LockLose()
    {
        UpGrade.interactable = true;
        StartGame.interactable = true;
    }

    //影藏所有汽车模型
    private void HideAllCars()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                transform.GetChild(i).gameObject.SetActive(false);

            }
        }
        ShowArrowButtons();
    }

    //判断左右按钮是否活动
    private void ShowArrowButtons()
    {
        // Index 0 hides Left and index 2 hides Right, so browsing stays within 0 to 2.
        if (index == 0)
        {
            Right.gameObject.SetActive(true);
            Left.gameObject.SetActive(false);
        }
        else if (index == 2)
        {
            Left.gameObject.SetActive(true);
            Right.gameObject.SetActive(false);
        }
        else
        {
            Left.gameObject.SetActive(true);
            Right.gameObject.SetActive(true);
        }
    }

    public void BuyCarBtnClick()
    {
        print(CarMoney[index]);
        print(PlayerPrefs.GetInt("MyCoins"));
        // Example: with 500 coins and a price of 300, the car is marked owned and 200 coins
        // remain; with 200 coins the lock stays on and the message panel appears.
        if (PlayerPrefs.GetInt("MyCoins") >= CarMoney[index])
        {
            PlayerPrefs.SetInt("Car" + index, 3);

            PlayerPrefs.SetInt("MyCoins", PlayerPrefs.GetInt("MyCoins") - CarMoney[index]);///减去购买汽车所消费的金币
            MyCoins.text = PlayerPrefs.GetInt("MyCoins").ToString();
            PlayerPrefs.Save();
            LockLose();

            IsHaveCar(true);
        }
        else
        {
            IsHaveCar(false);
        }
    }

    private void IsHaveCar(bool have)
    {
        if (have)
        {
            Lock.SetActive(false);
        }
        else
        {
            Lock.SetActive(true);

            TiShiPanel.SetActive(true);
            StartCoroutine(ShowMessage());
        }
    }

    /// <summary>
    /// Disables the buy button for the one second the not-enough-coins panel is shown.
    /// </summary>
    IEnumerator ShowMessage()
    {
        BuyButton.interactable = false;
        yield return new WaitForSeconds(1f);
        TiShiPanel.SetActive(false);
        BuyButton.interactable = true;

    }

    /// <summary>
    /// 点击开始游戏
    /// </summary>
    public void OnOkButtonClick()
    {
        // CarToPoint.Awake reads MyCar to choose which Car entry to activate and place at the
        // level start.
        PlayerPrefs.SetInt("MyCar", index);
        PlayerPrefs.Save();
        Application.LoadLevel(2);
    }
}
