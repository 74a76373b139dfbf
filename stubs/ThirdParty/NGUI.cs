// Stand-in for NGUI, the UI toolkit: the widgets and helpers this project calls. Widgets are
// MonoBehaviours; UILabel logs its text when it changes, which is how a run shows a screen's words.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}

public class UITexture : MonoBehaviour
{
}

public class UISprite : MonoBehaviour
{
    public UIAtlas atlas;
    public string spriteName = string.Empty;
    public int width;
    public int height;

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}

public class UILabel : MonoBehaviour
{
    private string _text = string.Empty;

    public string text
    {
        get { return _text; }
        set
        {
            if (value != _text)
            {
                _text = value;
                Debug.Log("[" + name + "] " + value);
            }
        }
    }
}

public class EventDelegate
{
}

public static class NGUITools
{
    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component == null)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    public static void RemoveComponent<T>(GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        if (component != null)
        {
            Object.DestroyImmediate(component);
        }
    }

    /// <summary>
    /// Sets the layer of the object and of its whole tree.
    /// </summary>
    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i).gameObject, layer);
        }
    }
}
