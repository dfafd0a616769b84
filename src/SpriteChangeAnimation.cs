/*
 * Cycles a UISprite through spriteNames, switching once every delayTime seconds of
 * TimeHelper.time, either in order or at random.
 */
using UnityEngine;

public class SpriteChangeAnimation : MonoBehaviour
{
  public UISprite uiSprite;
  public string[] spriteNames;
  
  public float delayTime;
  public bool isRand;
  int m_spriteIndex;
  
  float m_nextDelayTime;

  void Awake()
  {
    if ( uiSprite == null ) {
      uiSprite = GetComponent<UISprite>();
    }
  }
  
  void Update ()
  {
    UpdateSprite();
  }

  //==
  void UpdateSprite()
  {
    if ( m_nextDelayTime < TimeHelper.time ) { 
      m_nextDelayTime = TimeHelper.time + delayTime;
      if( isRand ) {
        m_spriteIndex = UnityEngine.Random.Range(0, spriteNames.Length);
      } else {
        // m_spriteIndex starts at 0 and is advanced before use, so the first switch shows entry 1;
        // with three names the order is 1, 2, 0, 1.
        m_spriteIndex = (m_spriteIndex + 1) % spriteNames.Length;
      }
      uiSprite.spriteName = spriteNames[m_spriteIndex];
    }
  }
}
