/*
 * Contract for a sample UI view: load, unload, and refresh from one flag.
 */
using UnityEngine;

public interface ISampleAppUIView {
	
	void LoadView();
	
	void UnLoadView();
	
	void UpdateUI(bool tf);
}
