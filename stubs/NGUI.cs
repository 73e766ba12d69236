// Stand-in for NGUI, the game's interface library: only the types and members the game's code calls.
// NGUI itself can't be had here.
using UnityEngine;

public class UILabel : MonoBehaviour {
}

public class UISprite : MonoBehaviour {
}

public class UIButton : MonoBehaviour {
}

public class UISlider : MonoBehaviour {
}

public static class NGUITools {
    /// <summary>
    /// Switches the object on or off; a null object is an error.
    /// </summary>
    public static void SetActive(GameObject go, bool state) {
        go.SetActive(state);
    }
}
