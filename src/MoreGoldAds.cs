/*
 * Waits 0.1 seconds, then parents this object to listeners_btnCashWatch and positions it from that
 * object's box collider.
 */
using System;

[Serializable]
public class MoreGoldAds : UnityEngine.MonoBehaviour
{
	public void Start()
	{
		StartCoroutine(WaitAndSetUp());
	}

	public System.Collections.IEnumerator WaitAndSetUp()
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);
		UnityEngine.GameObject cashWatch = UnityEngine.GameObject.Find("listeners_btnCashWatch");
		this.transform.parent = cashWatch.transform;
		UnityEngine.BoxCollider boxCollider = cashWatch.GetComponent<UnityEngine.BoxCollider>();
		// X sits two units left of the collider's center; y is fixed at 110 in the new parent's
		// space.
		this.transform.localPosition = new UnityEngine.Vector3(boxCollider.center.x - 2, 110, 0);
	}

	public void Update()
	{
	}
}
