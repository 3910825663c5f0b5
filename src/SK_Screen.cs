/*
 * Screen base that closes itself and then opens another screen: CloseToScreen drops listeners and
 * keeps the caller's callback, and onClose runs that callback before showing screenId.
 */
using System;

[Serializable]
public class SK_Screen : OpenCloseScreen
{
	private Callback _closeCall;

	public SK_Screen()
	{
	}

	public void CloseToScreen(int screenId, Callback c)
	{
		RemoveListeners();
		_closeCall = c;
		Close(true, new Callback(new IntCallable(onClose), this, (UnityScript.Lang.Array)new int[] { screenId }), false);
	}

	private void onClose(int screenId)
	{
		if (_closeCall != null)
		{
			_closeCall.DoCallback();
		}
		ScreenManager.getinstance().ShowScreen(screenId);
	}
}
