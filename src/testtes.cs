/*
 * Counts BlaTest calls and logs the running total, so the first log shows one.
 */
using UnityEngine;

public class testtes : MonoBehaviour {
	private int callCount = 0;
	public void BlaTest() {
		callCount++;
		Debug.Log(callCount);
	}

}
