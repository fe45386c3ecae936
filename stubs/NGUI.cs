// Stand-in for the NGUI widgets: each holds its value; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
    public string text;
}

public class UISprite : MonoBehaviour {
    public string spriteName;
}

public class UISlider : MonoBehaviour {
    public float value;
}
