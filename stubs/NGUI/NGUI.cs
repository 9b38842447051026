// Replacement for the NGUI widget library: only the widgets and members the game's scripts call.
// Widgets are components; they keep what they are given and draw nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    /// <summary>Snaps the widget to whole pixels: its position and its size (the scale).</summary>
    public void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
        Vector3 s = transform.localScale;
        transform.localScale = new Vector3(Mathf.Round(s.x), Mathf.Round(s.y), 1f);
    }
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
}

public class UIAtlas : MonoBehaviour { }

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Rect uvRect = new Rect(0, 0, 1, 1);
}

/// <summary>A disabled button takes no click.</summary>
public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class TweenScale : MonoBehaviour { }

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    void OnClick()
    {
        UIButton button = GetComponent<UIButton>();
        if (onClick != null && (button == null || button.isEnabled)) onClick(gameObject);
    }

    /// <summary>The listener on go, added the first time.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}
