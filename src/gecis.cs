using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
public class gecis : MonoBehaviour {

    private InterstitialAd reklamObjesi;            //geçiş reklamı bu

    public string admobID;                                 //admob kanalındaki bu reklam açılan sec de bir seferlik çıkıyor


	// Use this for initialization
	void Start () {
        reklamObjesi = new InterstitialAd(admobID);


        AdRequest istek = new AdRequest.Builder()
            .Build();
        reklamObjesi.LoadAd(istek);
        StartCoroutine(ReklamiGoster());

    }

    IEnumerator ReklamiGoster()
    {
        // Polls once per frame; if the ad never loads, this coroutine never ends and Show is never
        // called.
        while (reklamObjesi.IsLoaded() == false)
        {
            yield return null;
        }

        reklamObjesi.Show();
    }
}
