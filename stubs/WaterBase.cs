// Stand-in for Unity's Standard Assets water component that Displace and GerstnerDisplace
// require on their object; nothing is rendered, so it holds nothing.
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public class WaterBase : MonoBehaviour { }
}
