/*
 * Replaces the renderer's material shader on start with the shader named by shaderloadurl.
 */
using UnityEngine;

public class Control_Itemload : MonoBehaviour
{
    public string shaderloadurl = "Particles/Additive";

    // Use this for initialization
    void Start()
    {
        renderer.material.shader = Shader.Find(shaderloadurl);
    }
}
