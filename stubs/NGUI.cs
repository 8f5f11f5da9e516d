// Stand-in for the NGUI widgets (not NGUI itself): a label's text and a sprite's name, which the
// host prints as the screen. There is no atlas, so MakePixelPerfect has nothing to resize.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";

    public void MakePixelPerfect()
    {
    }
}
