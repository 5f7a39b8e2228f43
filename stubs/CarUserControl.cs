// Stand-in for Unity's sample car controller, not the real one: the scripts only turn it on and off.
namespace UnitySampleAssets.Vehicles.Car
{
    public class CarUserControl : UnityEngine.MonoBehaviour
    {
    }
}
