/*
 * Page indicator dots. SetPoints clones the first dot count times in a row, and SetIndex gives the
 * dot at the current index the first sprite and every other dot the second.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISlider : MonoBehaviour {
    private enum PointType
    {
        Bike,
        Level,
    }

    private int _index;

    public Sprite[] pointSprites;

    public Image[] imgPoints;

    public int type;

    // Use this for initialization
    void Awake() {

    }

    // Use this for initialization
    void Start() {
        if (type == (int)PointType.Bike) {
        } else if (type == (int)PointType.Level) {

        }
    }

    // Update is called once per frame
    void Update() {

    }

    public void SetPoints(int count) {
        // The template dot is held only in this local and is not part of the new array.
        Image imgOriPoint = imgPoints[0];

        imgPoints = new Image[count];

        for (int i = 0; i < count; ++i) {
            Image newPoint = Instantiate(imgOriPoint) as Image;
            newPoint.transform.parent = this.transform;


            // Dots are spaced 70 units apart around the template, using integer division: with
            // count 5 the offsets run from -140 to 140, and with count 4 from -140 to 70.
            newPoint.rectTransform.anchoredPosition3D = new Vector3(
        (imgOriPoint.rectTransform.anchoredPosition3D.x + (i - count / 2) * 70), imgOriPoint.rectTransform.anchoredPosition3D.y, 0);

            newPoint.rectTransform.localScale = Vector3.one;
            newPoint.gameObject.SetActive(true);

            imgPoints[i] = newPoint;
        }

        SetIndex(_index);
    }


    public void SetIndex(int idx) {

        _index = idx;

        for (int i = 0; i < imgPoints.Length; ++i) {
            imgPoints[i].sprite = i == idx ? pointSprites[0] : pointSprites[1];
        }
    }
}
