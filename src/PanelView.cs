/*
 * Slides the view in or out with Animator states and sets the shared unlockView flag to match.
 */
using UnityEngine;

public class PanelView : Singleton<PanelView>
{
	public void ShowIn()
	{
		LoadNameView.unlockView = true;
		base.GetComponent<Animator>().Play("ViewIn");
	}

	public void ShowOut()
	{
		LoadNameView.unlockView = false;
		base.GetComponent<Animator>().Play("ViewOut");
	}
}
