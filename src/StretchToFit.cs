using UnityEngine;

[ExecuteInEditMode]
public class StretchToFit : MonoBehaviour
{
    public bool stretchVertical = false;
    public bool stretchHorizontal = false;
    // applies muliplier to the width or height of the screen and then sizes the object so that it fits exactl
    // for background images we want to use this all the time, to fit them to the screen

    private void ApplyStretch()
    {
        UIWidget widget = GetComponent<UIWidget>();    
        if (widget)
        {
            // Converts screen pixels into UIRoot virtual pixels before dividing out the local
            // scale.
            float pixelSizeAdjustment = UIRoot.GetPixelSizeAdjustment(this.gameObject);
            if (stretchHorizontal)
            {
                // The extra pixel covers the truncation so no one-pixel gap is left at the edge.
                widget.width = (int)((Screen.width * pixelSizeAdjustment) / this.transform.localScale.x) + 1;
            }

            if (stretchVertical)
            {
                widget.height = (int)((Screen.height * pixelSizeAdjustment) / this.transform.localScale.y) + 1;
            }
        }
    }

    // Use this for initialization
    private void Start()
    {
        ApplyStretch();
    }

    // Again each frame, so the widget still fits once the screen's size or orientation changes
    private void Update()
    {
        ApplyStretch();
    }
}
