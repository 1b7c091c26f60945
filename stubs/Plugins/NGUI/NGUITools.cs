// Stand-in for the NGUI UI kit: the helper calls, the UI root's pixel scale and the UI event camera.

using UnityEngine;

public static class NGUITools
{
    // Instantiates prefab as a child of parent, at the parent's origin with no rotation and unit scale.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject child = (GameObject)UnityEngine.Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = child.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }
        return child;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
            go.SetActive(state);
    }
}

public class UIRoot : MonoBehaviour
{
    // Screen pixels are taken one for one as UI pixels.
    public static float GetPixelSizeAdjustment(GameObject go)
    {
        return 1f;
    }
}

public class UICamera : MonoBehaviour
{
    static UICamera handler;

    // Layers that receive UI events; -1 is every layer.
    public int eventReceiverMask = -1;

    // The UI event camera: the last one awoken, or one made on first use when there is none.
    public static UICamera eventHandler
    {
        get
        {
            if (handler == null)
            {
                GameObject go = new GameObject();
                go.name = "UICamera";
                handler = go.AddComponent<UICamera>();
            }
            return handler;
        }
    }

    // The Camera beside the event camera, or null when there is none.
    public static Camera mainCamera
    {
        get { return handler != null ? handler.GetComponent<Camera>() : null; }
    }

    protected void Awake()
    {
        handler = this;
    }
}
