/*
 * Drives the in-game HUD. Each frame it copies level, gold, ruby and experience from GameManager
 * into labels. Its button handlers slide the shop panel, swap paired toggle icons, and open
 * another player's farm chosen from the list. Start caches GameManager and PanelView, and Update
 * and ButtonShow use them.
 */
using UnityEngine;

public class UicontrolView : Singleton<UicontrolView>
{
	public GameObject ButtonShop;
	public GameObject PanelShop;
	public GameObject ButtonMoveDown;
	public GameObject[] volume;
	public GameObject[] sound;
	public GameObject[] move;
	public UILabel star;
	public UILabel gold;
	public UILabel ruby;
	public UILabel score;
	public bool checkShop;
	public bool isCheckUI;
	private GameManager game;
	private bool moveOn;
	private bool muteVolume;
	private bool muteSound;
	private PanelView panelView;

	private void Start()
	{
		this.ButtonMoveDown.SetActive(false);
		this.game = Singleton<GameManager>.Instance;
		this.panelView = Singleton<PanelView>.Instance;
	}

	private void Update()
	{
		// Labels are rebuilt every frame, so they follow GameManager with no event wiring; for
		// example, experience 40 and hasExperienced 100 shows "40/100".
		this.star.text = string.Empty + this.game.level;
		this.gold.text = string.Empty + this.game.gold;
		this.ruby.text = string.Empty + this.game.ruby;
		this.score.text = string.Empty + this.game.experience + "/" + this.game.hasExperienced;
	}

	public void Shop()
	{
		this.checkShop = true;
		// Slides the shop in to x 0.96 over half a second, and MoveDownTabBar returns it to x
		// -0.78. The two buttons swap so that only one of them is visible.
		iTween.MoveTo(this.PanelShop, iTween.Hash(new object[]
		{
			"position",
			new Vector3(0.96f, 0.442f, 0f),
			"time",
			0.5f
		}));
		this.ButtonShop.SetActive(false);
		this.ButtonMoveDown.SetActive(true);
	}

	public void Move()
	{
		// move[0] shows while the mode is off and move[1] while it is on; the shop button is
		// hidden in move mode.
		this.moveOn = !this.moveOn;
		if (this.moveOn)
		{
			this.move[0].SetActive(false);
			this.move[1].SetActive(true);
			this.ButtonShop.SetActive(false);
		}
		else
		{
			this.move[0].SetActive(true);
			this.move[1].SetActive(false);
			this.ButtonShop.SetActive(true);
		}
	}

	public void MoveDownTabBar()
	{
		this.checkShop = false;
		iTween.MoveTo(this.PanelShop, iTween.Hash(new object[]
		{
			"position",
			new Vector3(-0.78f, 0.442f, 0f),
			"time",
			0.5f
		}));
		this.ButtonShop.SetActive(true);
		this.ButtonMoveDown.SetActive(false);
	}

	public void ButtonVolume()
	{
		// Only swaps which of the two icons is active; no audio setting changes in this class.
		this.muteVolume = !this.muteVolume;
		if (this.muteVolume)
		{
			this.volume[0].SetActive(false);
			this.volume[1].SetActive(true);
		}
		else
		{
			this.volume[0].SetActive(true);
			this.volume[1].SetActive(false);
		}
	}

	public void ButtonSound()
	{
		this.muteSound = !this.muteSound;
		if (this.muteSound)
		{
			this.sound[0].SetActive(false);
			this.sound[1].SetActive(true);
		}
		else
		{
			this.sound[0].SetActive(true);
			this.sound[1].SetActive(false);
		}
	}

	private void ShowOut()
	{
		this.panelView.ShowOut();
	}

	public void ButtonShow(int index)
	{
		// The panel closes first and clears unlockView. The index comes from the chosen row and
		// selects an entry in LoadNameView.content, so it must be within that array.
		this.ShowOut();
		Singleton<LoadDataFromServer>.Instance.AnalyzeData(Singleton<LoadNameView>.Instance.content[index]);
		Singleton<LoadDataFromServer>.Instance.SetNamePlayer(index);
	}
}
