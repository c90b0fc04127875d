// Stand-in for the ad service's manager, which cannot be had here. It is only a field type in the
// game's scripts, so it is empty.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
}
