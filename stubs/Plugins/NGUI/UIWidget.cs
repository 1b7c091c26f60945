// Stand-in for the NGUI UI kit: widgets that only keep their state (size, colour, text, sprite, texture).

using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width { get; set; }
    public int height { get; set; }
    public Color color { get; set; } = Color.white;

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
}

public class UISprite : UIWidget
{
    public string spriteName { get; set; }

    // There is no atlas, so no sprite has a native size: the current size is kept.
    public void MakePixelPerfect()
    {
    }
}

public class UISkewedSprite : UISprite
{
}

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
}
