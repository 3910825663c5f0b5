/*
 * Lets the player pick low, medium or high quality with three buttons in a select group, and keeps
 * that choice in sync with the shared game preferences. On construction and on Refresh, the saved
 * quality picks the matching button, and UpdateQuality writes the selected button back into the
 * preferences. Clicks and the previous/next methods change the group's selection first, then call
 * UpdateQuality, so the preference always comes from whichever button is selected.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class QualityWidget : ObjectView
{
	private ButtonSelectGroup _btnGroup;

	private MovieClip _visual;

	/// <summary>
	/// Fetched from the file manager on each access, so it always reflects the current preferences
	/// object.
	/// </summary>
	private SK_GamePrefs gamePrefs
	{
		get
		{
			return FileManager.getinstance().gamePrefs as SK_GamePrefs;
		}
	}

	public virtual ButtonSelect btnHigh
	{
		get
		{
			return _visual.getChildByName("btnHigh") as ButtonSelect;
		}
	}

	public virtual ButtonSelect btnMed
	{
		get
		{
			return _visual.getChildByName("btnMed") as ButtonSelect;
		}
	}

	public virtual ButtonSelect btnLow
	{
		get
		{
			return _visual.getChildByName("btnLow") as ButtonSelect;
		}
	}

	/// <summary>
	/// _visual must be set before the button getters run, because they read it rather than the base
	/// view.
	/// </summary>
	public QualityWidget(MovieClip visual)
		: base(visual)
	{
		_visual = visual;
		_btnGroup = new ButtonSelectGroup();
		_btnGroup.AddButton(btnHigh);
		_btnGroup.AddButton(btnMed);
		_btnGroup.AddButton(btnLow);
		RefreshSelection();
		btnHigh.addEventListener(MouseEvent.MOUSE_DOWN, onClickHigh);
		btnMed.addEventListener(MouseEvent.MOUSE_DOWN, onClickMed);
		btnLow.addEventListener(MouseEvent.MOUSE_DOWN, onClickLow);
	}

	private void onNext(MouseEvent @event)
	{
		onNextQuality();
	}

	private void onClickLow(MouseEvent @event)
	{
		_btnGroup.SelectButton(btnLow);
		UpdateQuality();
	}

	private void onClickMed(MouseEvent @event)
	{
		_btnGroup.SelectButton(btnMed);
		UpdateQuality();
	}

	private void onClickHigh(MouseEvent @event)
	{
		_btnGroup.SelectButton(btnHigh);
		UpdateQuality();
	}

	/// <summary>
	/// The three checks are independent; if the saved quality matches none of them, the group keeps
	/// its current selection.
	/// </summary>
	private void RefreshSelection()
	{
		if (gamePrefs.quality == GamePrefs.QUALITY_LOW)
		{
			_btnGroup.SelectButton(btnLow);
		}
		if (gamePrefs.quality == GamePrefs.QUALITY_HIGH)
		{
			_btnGroup.SelectButton(btnHigh);
		}
		if (gamePrefs.quality == GamePrefs.QUALITY_MED)
		{
			_btnGroup.SelectButton(btnMed);
		}
		// Writes the chosen quality back so the preferences and the buttons agree.
		UpdateQuality();
	}

	public void onPrevQuality()
	{
		// The group moves the selection to the previous button; UpdateQuality then stores the
		// matching quality.
		_btnGroup.SelectPrev();
		UpdateQuality();
		Refresh();
	}

	public void onNextQuality()
	{
		_btnGroup.SelectNext();
		UpdateQuality();
		Refresh();
	}

	/// <summary>
	/// Removes the same three mouse-down handlers the constructor added, then releases the group
	/// and the clip.
	/// </summary>
	public override void Destroy()
	{
		btnHigh.removeEventListener(MouseEvent.MOUSE_DOWN, onClickHigh);
		btnMed.removeEventListener(MouseEvent.MOUSE_DOWN, onClickMed);
		btnLow.removeEventListener(MouseEvent.MOUSE_DOWN, onClickLow);
		_btnGroup.Destroy();
		_visual = null;
	}

	public override void Refresh()
	{
		base.Refresh();
		RefreshSelection();
		UpdateQuality();
	}

	/// <summary>
	/// A selection that is none of the three buttons leaves the preference unchanged.
	/// </summary>
	private void UpdateQuality()
	{
		ButtonSelect selectedButton = _btnGroup.selectedButton;
		if (selectedButton == btnLow)
		{
			gamePrefs.SetQuality(GamePrefs.QUALITY_LOW);
		}
		else if (selectedButton == btnMed)
		{
			gamePrefs.SetQuality(GamePrefs.QUALITY_MED);
		}
		else if (selectedButton == btnHigh)
		{
			gamePrefs.SetQuality(GamePrefs.QUALITY_HIGH);
		}
	}
}
