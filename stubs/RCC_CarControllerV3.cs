// Stand-in for the outside car-controller asset, which no registry serves: only `enabled` is used.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
}
