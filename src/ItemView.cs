/*
 * List row showing a player's number and name; its button opens that entry by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemView : MonoBehaviour
{
	public Text textStt;
	public Text textName;
	private int stt;

	private void Start()
	{
		base.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
	}

	public void SetStt(int stt)
	{
		this.stt = stt;
		this.textStt.text = string.Empty + stt;
	}

	public void SetName(string name)
	{
		this.textName.text = name;
	}

	public void ButtonShow()
	{
		// stt is 1-based, so subtracting one gives the 0-based index.
		Singleton<UiControl>.Instance.ButtonShow(this.stt - 1);
	}
}
