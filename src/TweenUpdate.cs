/*
 * Animates a child sprite by stepping through ten frames named from strHead plus 0 to 9, moving
 * one frame every fifth Update, and blanks the sprite when the object is inactive.
 */
using UnityEngine;

public class TweenUpdate : MonoBehaviour {

    void Start()
    {
        thisTran = transform;
        // Start needs a child named "0" that carries a UISprite.
        picture = thisTran.FindChild("0").GetComponent<UISprite>();
        picture.spriteName = string.Empty;
        picture.SetDimensions(110, 110);
    }

	// Update is called once per frame
	void Update () {

        if (!thisTran.gameObject.active)
        {
            picture.spriteName = string.Empty;
            return;
        }

        count++;
        // The count goes 1, 2, 3, 4, 5, so the sprite changes once per five Update calls.
        if (count < 5)
            return;
        count = 0;

        if (picture.transform == null)
            return;

        // Wraps after frame 9.
        if (curIndex > 9)
            curIndex = 0;

        picture.spriteName = strHead + curIndex;
        curIndex++;

	}

    private Transform thisTran;
    private UISprite picture;
    private int curIndex = 0;
    private uint count = 0;

    private string strHead = "1_0000";
}
