/// <summary>
/// The side view.
/// </summary>
public class CamSmoothFollow_2 : CamSmoothFollow
{
    public CamSmoothFollow_2()
    {
        offset = new UnityEngine.Vector3(10, 2, 0);
    }
}
