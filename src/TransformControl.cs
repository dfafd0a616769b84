/*
 * Records position, rotation and local scale at Awake so that Reset can put the object back
 * exactly where it started.
 */
using UnityEngine;

public class TransformControl : MonoBehaviourObject
{
  private Vector3    m_awakePosition;
  private Quaternion m_awakeRotation;
  private Vector3    m_awakeScale;
  void Awake()
  {
    m_awakePosition = _position;
    m_awakeRotation = _transform.rotation;
    m_awakeScale    = _transform.localScale;
  }
  
  public void Reset()
  {
    _position = m_awakePosition;
    _transform.rotation = m_awakeRotation;
    _transform.localScale = m_awakeScale;
  }
}
