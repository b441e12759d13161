using UnityEngine;

public class UIButtonReview : MonoBehaviour {

	void Review () {
		// Opens the store rating page at the URL held by CalneniaAllTextInGame.
		AndroidNativeUtility.OpenAppRatingPage(CalneniaAllTextInGame.rateUrlAndroid);
	}

	void OnClick()
	{
		Review();
	}
}
