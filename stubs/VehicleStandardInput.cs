// Stand-in for EVP's VehicleStandardInput, the input component of the vehicle physics asset, which
// the driving UI feeds. It only holds the pedal and brake values; no vehicle is simulated here.
namespace EVP
{
    public class VehicleStandardInput : UnityEngine.MonoBehaviour
    {
        public static float gaz, fren, brake, elFreni;
    }
}
