/*
 * Places a shadow object on the nearest surface tagged checktag along checkdirection, fading it as
 * the distance grows and hiding it when nothing suitable is hit or the hit is closer than near.
 * The shadow's active state follows this component's enable state.
 */
using UnityEngine;

public class SimpleShadowObject : MonoBehaviourObject
{
  public GameObject shadowGameObject;
  public float near;
  private Transform m_tfShadowGameObject;
  private Renderer  m_renderer;
  private Color m_shadowColor;
  private bool m_isShadow = false;

  public float far = 5.0f;

  public string checktag = "bottom";
  public Vector3 checkdirection = new Vector3(0.0f, -1.0f, 0.0f); // there is on this directin! 
  public Vector3 offsetPosition = new Vector3(0.0f, 0.0f, 0.0f);  // y를 키울경우 지면으로 부터 간격을 키운다

  void Awake()
  {
    if ( shadowGameObject != null) {
      m_isShadow = true;
      m_renderer = shadowGameObject.GetComponent<Renderer>();
      if (m_renderer == null) {
        m_renderer = shadowGameObject.GetComponentInChildren<Renderer>();  
      }
      if (m_renderer != null) {
        m_shadowColor = m_renderer.material.color;
      }
      m_tfShadowGameObject = shadowGameObject.transform;
    }else {
      m_isShadow = false;
    }
  }

  void Update()
  {
    if (m_isShadow) {
      RaycastHit hit;      
      if (Physics.Raycast (_position, checkdirection, out hit, far) && hit.collider.CompareTag(checktag) && hit.distance > near) {
        // Alpha falls linearly with distance: with far 5, a hit at 2 gives 0.6, and a hit at 5
        // gives 0.
        m_shadowColor.a = 1.0f - (hit.distance / far);
        m_tfShadowGameObject.position = hit.point + offsetPosition;
      } else {
        m_shadowColor.a = 0.0f;
      }
      // Written back every frame, because only the alpha of the cached color copy was changed.
      m_renderer.material.color = m_shadowColor;
    }
  }

  void LateUpdate()
  {
    if ( m_isShadow && null != m_tfShadowGameObject) {
      // Runs after Update has placed the shadow and points its forward axis straight up.
      m_tfShadowGameObject.forward = Vector3.up;
    }
  }

  void OnEnable()
  {
    if ( shadowGameObject != null) {
      shadowGameObject.SetActive(true);
    }
  }
  
  void OnDisable()
  {
    if ( shadowGameObject != null) {
      shadowGameObject.SetActive(false);
    }
  }
}
