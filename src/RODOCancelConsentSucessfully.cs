/*
 * Consent-withdrawal confirmation shown as an animated popup. On Start it clears RODOAccepted and
 * saves. After one second it opens the consent panel again and triggers the Hide animation. The
 * object destroys itself when that animation reports that it has ended. It registers with the back
 * manager when it wakes.
 */
using System.Collections;
using UnityEngine;

public class RODOCancelConsentSucessfully : MonoBehaviour, IOnEndAnimation, IBackAction {

    private Animator anim;
    private UserPreferences userPreferences;
    private float waitSeconds = 1.0f;

    void Awake() {
        anim = GetComponent<Animator>();
        userPreferences = Singleton<UserPreferences>.instance;
        Singleton<Globals>.instance.backManager.RegisterObject(this);
    }

    void Start() {
        StartCoroutine(ShowRODO());
    }

    IEnumerator ShowRODO(){
        // The flag is cleared and saved before the wait, so consent stays withdrawn even if the
        // object goes away before the panel opens.
        userPreferences.playerData.RODOAccepted = false;
        userPreferences.Save();
        yield return new WaitForSeconds(waitSeconds);
        Instantiate(Resources.Load<GameObject>("RODO_Info"));
        anim.SetTrigger("Hide");
    }

	public void OnEndAnimation() {
		Destroy(this.gameObject);
	}
	public void OnBackAction() {
		
	}
}
