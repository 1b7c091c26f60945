// Stand-in for the NGUI UI kit: the input field (showing its text in its label), panel and scroll bar, holding only their values.

using System;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    string text = "";

    // What is typed shows in the label that the input edits (the one on its object).
    public string value
    {
        get { return text; }
        set { text = value; UILabel label = GetComponent<UILabel>(); if (label != null) label.text = value; }
    }
}

public class UIPanel : MonoBehaviour
{
    public int depth { get; set; }
}

public class UIScrollBar : MonoBehaviour
{
    float scroll;
    float size = 1f;

    // Both are fractions of the scroll range, kept within [0, 1].
    public float value { get { return scroll; } set { scroll = Math.Clamp(value, 0f, 1f); } }
    public float barSize { get { return size; } set { size = Math.Clamp(value, 0f, 1f); } }
}
