// Stand-in for 2D Toolkit's sprite component: the game's code only declares fields of this type.
// 2D Toolkit itself can't be had here.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
}
