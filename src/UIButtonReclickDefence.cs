/*
 * Blocks repeated clicks by disabling the button's collider for defenceTime seconds after each
 * click.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("GALNEVEX/UI/Button Reclick Defence")]
public class UIButtonReclickDefence : MonoBehaviour
{	
	private Collider m_btnCollider;
    public float defenceTime = 0.7f;
    
    void Start()
    {
        m_btnCollider = GetComponent<Collider>();
    }

    void OnDisable()
    {
        // Disabling the object cancels the pending re-enable, so the collider is turned back on
        // here to keep the button usable next time.
        StopAllCoroutines();
        
        if (m_btnCollider != null)
        {
            m_btnCollider.enabled = true;
        }
    }
    
    void OnClick()
    {
        if (m_btnCollider != null)
        {
            m_btnCollider.enabled = false;
            
            StartCoroutine(ColliderDisable(defenceTime));
        }
    }
    
    IEnumerator ColliderDisable(float time)
    {
        m_btnCollider.enabled = false;

        yield return new WaitForSeconds(time);

        m_btnCollider.enabled = true;
    }
}
