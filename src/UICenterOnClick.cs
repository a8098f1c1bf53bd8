using UnityEngine;

/// <summary>
/// Centers the scroll view on this object when it is clicked.
/// </summary>
[AddComponentMenu("NGUI/Interaction/Center Scroll View on Click")]
public class UICenterOnClick : MonoBehaviour
{
	void OnClick ()
	{
		UICenterOnChild child = NGUITools.FindInParents<UICenterOnChild>(gameObject);
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);

		// A centring helper takes priority; if it is disabled, the click does nothing rather than
		// falling back to the spring.
		if (child != null)
		{
			if (child.enabled) child.CenterOn(transform);
		}
		else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
		{
			// Figure out the difference between the chosen child and the panel's center in local coordinates
			UIScrollView scrollView = panel.GetComponent<UIScrollView>();
			Vector3 offset = -panel.cachedTransform.InverseTransformPoint(transform.position);
			
			// A locked axis keeps the panel's current local position, so the spring moves only
			// along scrollable axes.
			if (!scrollView.canMoveHorizontally) offset.x = panel.cachedTransform.localPosition.x;
			if (!scrollView.canMoveVertically) offset.y = panel.cachedTransform.localPosition.y;
			
			// Spring the panel to this calculated position
			SpringPanel.Begin(panel.cachedGameObject, offset, 6f);
		}
		Debug.Log ("1");
	}
}
