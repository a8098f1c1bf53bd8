// Stand-in for NGUI, a UI plug-in that can't be had here: the label, the clipped panel and its
// scroll view, the centring helper and the spring that moves a panel, written from their callers.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = string.Empty;
}

public class UIDrawCall
{
    public enum Clipping
    {
        None,
        SoftClip
    }
}

public class UIPanel : MonoBehaviour
{
    public UIDrawCall.Clipping clipping;

    public Transform cachedTransform
    {
        get { return this.transform; }
    }

    public GameObject cachedGameObject
    {
        get { return this.gameObject; }
    }
}

public class UIScrollView : MonoBehaviour
{
    public bool canMoveHorizontally = true;

    public bool canMoveVertically = true;
}

// Moves its panel so that the target comes to the panel's centre.
public class UICenterOnChild : MonoBehaviour
{
    public void CenterOn(Transform target)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(this.gameObject);
        Vector3 offset = panel.cachedTransform.InverseTransformPoint(target.position);
        SpringPanel.Begin(panel.cachedGameObject, panel.cachedTransform.localPosition - offset, 8f);
    }
}

// Moves its object's local position to the target, a part of the way each frame, the larger the
// stronger the spring, and stops there.
public class SpringPanel : MonoBehaviour
{
    public Vector3 target;

    public float strength;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel spring = go.GetComponent<SpringPanel>();
        if (spring == null)
        {
            spring = go.AddComponent<SpringPanel>();
        }
        spring.target = pos;
        spring.strength = strength;
        spring.enabled = true;
        return spring;
    }

    private void Update()
    {
        float part = System.Math.Min(1f, this.strength * Time.deltaTime);
        Vector3 rest = this.target - this.transform.localPosition;
        this.transform.localPosition = this.transform.localPosition + rest * part;
        if (rest.x * rest.x + rest.y * rest.y + rest.z * rest.z < 0.0001f)
        {
            this.transform.localPosition = this.target;
            this.enabled = false;
        }
    }
}

public static class NGUITools
{
    // The T on the object or on its nearest parent.
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T found = t.GetComponent<T>();
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
