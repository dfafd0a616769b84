/*
 * Handles the like button. Clicking it likes the page and hides the button when a Facebook login
 * exists; otherwise it starts a login.
 */
using UnityEngine;

public class PanelSlotMachineFacebookButtons : MonoBehaviour
{
    private void UpdateButton()
    {
        // A stored FBLike of zero or less, or no stored value at all, means the button should
        // show.
        bool bActive = PlayerPrefs.GetInt("FBLike", 0) <= 0;
        btnLike.SetActive(bActive);
    }

    public GameObject btnLike;

    void Awake()
    {
        UIEventListener.Get(btnLike).onClick = OnClickFunction;
        btnLike.SetActive(false);
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    private void OnClickFunction(GameObject go)
    {
        if (btnLike == go)
        {
            if (AccountManager.Instance.IsFacebookLogin)
            {
                FacebookManager.Instance.FacebookPageLike();
                btnLike.SetActive(false);
            }
            else
            {
                FacebookManager.Instance.Login(null);
            }
        }
    }
}
