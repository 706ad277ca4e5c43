using UnityEngine;

public class UIHorizontalScrollItem : MonoBehaviour
{
    /// <summary>
    /// The page's index, from 0.
    /// </summary>
    public int group;
}
