using UnityEngine;
using UnityEngine.Advertisements;

public class videoAd : MonoBehaviour {

	private PublicController pC;

	void Start(){
		// PublicController must sit on the same object as this component.
		pC = GetComponent<PublicController>();
	} 
	public void ReklamCek(){
		// If the ad is not ready nothing happens, and the game resumes only once the ad is watched
		// to its end.
		if (Advertisement.IsReady("rewardedVideo")) {
						Advertisement.Show ("rewardedVideo", new ShowOptions { resultCallback = result => {
							if (result == ShowResult.Finished) {
								pC.PlayAfterAd();
							}
						}});
				}
	}
}
