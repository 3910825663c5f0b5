/*
 * Modal message box that shows one text in two stacked fields, a secondary text pair, and either
 * an OK button or yes/no buttons. A caller fills it through InitMsgBox, InitMsgBoxWithString or
 * ShowMsgOKMsgBox, which pick the button set and store the callbacks. A click or the A/B keys then
 * close the box and hand the stored callback to Close. This class only ever hides buttons and
 * never shows them again.
 */
using System;

[Serializable]
public class QuestionBoxScreen : SK_Screen
{
	/// <summary>
	/// Left at the default 0; with this type the callbacks decide between an OK box and a yes/no
	/// box.
	/// </summary>
	[NonSerialized]
	public static int TYPE_AUTO;

	[NonSerialized]
	public static int TYPE_YES_NO = 1;

	[NonSerialized]
	public static int TYPE_OK = 2;

	/// <summary>
	/// Run on OK as well as on yes, because an OK box stores its only callback here.
	/// </summary>
	private Callback _yesCallback;

	private Callback _noCallback;

	public QuestionBoxScreen()
	{
	}

	public MovieClip descMc
	{
		get
		{
			return panel.getChildByName("descMc") as MovieClip;
		}
	}

	private TextField descTxt0
	{
		get
		{
			return descMc.getChildByName("descTxt0") as TextField;
		}
	}

	private TextField descTxt1
	{
		get
		{
			return descMc.getChildByName("descTxt1") as TextField;
		}
	}

	public TextField descTxt2
	{
		get
		{
			return descMc.getChildByName("descTxt2") as TextField;
		}
	}

	public TextField descTxt3
	{
		get
		{
			return descMc.getChildByName("descTxt3") as TextField;
		}
	}

	private Button ok
	{
		get
		{
			return panel.getChildByName("ok") as Button;
		}
	}

	private Button yes
	{
		get
		{
			return panel.getChildByName("yes") as Button;
		}
	}

	private Button no
	{
		get
		{
			return panel.getChildByName("no") as Button;
		}
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		ok.addEventListener(MouseEvent.MOUSE_DOWN, new FlashEventCallable(onOk));
		yes.addEventListener(MouseEvent.MOUSE_DOWN, new FlashEventCallable(onYes));
		no.addEventListener(MouseEvent.MOUSE_DOWN, new FlashEventCallable(onNo));
		InitOkBtn(ok);
		InitOkBtn(yes);
		InitOkBtn(no);
		BlockMouseInput();
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		ok.removeEventListener(MouseEvent.MOUSE_DOWN, new FlashEventCallable(onOk));
		yes.removeEventListener(MouseEvent.MOUSE_DOWN, new FlashEventCallable(onYes));
		no.removeEventListener(MouseEvent.MOUSE_DOWN, new FlashEventCallable(onNo));
	}

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_QUESTIONBOX_SCREEN);
	}

	private void onOk(FlashEvent e)
	{
		Close(true, _yesCallback, false);
	}

	public void onYes(FlashEvent e)
	{
		Close(true, _yesCallback, false);
	}

	private void onNo(FlashEvent e)
	{
		Close(true, _noCallback, false);
	}

	public override void ShowIdle(MainGame context)
	{
		base.ShowIdle(context);
		// A confirms and B declines; on an OK-only box both keys press OK, and the else keeps a
		// single frame from handling both keys.
		if (KeyManager.isButtonPressed(KeyManager.A))
		{
			if (ok.visible)
			{
				onOk(null);
			}
			if (yes.visible)
			{
				onYes(null);
			}
		}
		else if (KeyManager.isButtonPressed(KeyManager.B))
		{
			if (ok.visible)
			{
				onOk(null);
			}
			if (no.visible)
			{
				onNo(null);
			}
		}
	}

	public void InitMsgBox(int msgId, Callback yesCallback, Callback noCallback, int typeMsg)
	{
		descTxt0.text = (descTxt1.text = TextFactory.getinstance().GetMsg(msgId));
		Utils.SetMaxSizeOfTxtField(descTxt0, 24);
		Utils.SetMaxSizeOfTxtField(descTxt1, 24);
		// Clears the secondary text pair, so SetText2 has to be called after this method.
		descTxt2.text = (descTxt3.text = string.Empty);
		if (typeMsg == TYPE_OK)
		{
			yes.visible = false;
			no.visible = false;
		}
		// Example: TYPE_AUTO with a yes callback and a null no callback gives a yes/no box whose
		// no button closes with a null callback; TYPE_YES_NO with no callbacks still gives a
		// yes/no box, unlike InitMsgBoxWithString.
		if (typeMsg == TYPE_AUTO && (yesCallback != null || noCallback != null) || typeMsg == TYPE_YES_NO)
		{
			SetQuestionBox(yesCallback, noCallback);
		}
		else
		{
			SetMsgBox(yesCallback);
		}
	}

	public void InitMsgBoxWithString(string msgText, Callback yesCallback, Callback noCallback, int typeMsg)
	{
		descTxt0.text = (descTxt1.text = msgText);
		descTxt2.text = (descTxt3.text = string.Empty);
		if (typeMsg == TYPE_OK)
		{
			yes.visible = false;
			no.visible = false;
		}
		// TYPE_OK keeps OK; otherwise any callback turns this into a yes/no box.
		if (typeMsg == TYPE_OK || yesCallback == null && noCallback == null)
		{
			SetMsgBox(yesCallback);
		}
		else
		{
			SetQuestionBox(yesCallback, noCallback);
		}
	}

	/// <summary>
	/// Leaves the OK button's visibility as it was and clears both callbacks, so OK then closes
	/// with no callback.
	/// </summary>
	public void ShowMsgOKMsgBox(string msgText)
	{
		descTxt0.text = (descTxt1.text = msgText);
		descTxt2.text = (descTxt3.text = string.Empty);
		yes.visible = false;
		no.visible = false;
		_yesCallback = null;
		_noCallback = null;
	}

	private void SetMsgBox(Callback yesCallback)
	{
		yes.visible = false;
		no.visible = false;
		_yesCallback = yesCallback;
	}

	private void SetQuestionBox(Callback yesCallback, Callback noCallback)
	{
		ok.visible = false;
		_yesCallback = yesCallback;
		_noCallback = noCallback;
	}

	public void SetText2(string msgText)
	{
		descTxt2.text = (descTxt3.text = msgText);
	}

	public void SetSize2(int size)
	{
		descTxt2.size = size;
		descTxt3.size = size;
	}

	public void SetSize(int size)
	{
		descTxt0.size = size;
		descTxt1.size = size;
	}
}
