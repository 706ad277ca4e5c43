/// <summary>
/// The view from above.
/// </summary>
public class CamSmoothFollow_3 : CamSmoothFollow
{
    public CamSmoothFollow_3()
    {
        offset = new UnityEngine.Vector3(0, 20, -1);
    }
}
