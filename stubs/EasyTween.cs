// Stand-in for the EasyTween UI component (opens and closes a Unity UI window with a tween). Each
// call flips between open and closed; nothing is animated. Written from RespawnAds' calls.
using UnityEngine;

public class EasyTween : MonoBehaviour
{
	public bool isOpen;

	public void OpenCloseObjectAnimation()
	{
		isOpen = !isOpen;
	}
}
