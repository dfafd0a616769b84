/*
 * Stretches this object's local y scale once, at Awake, by how much taller the screen is than
 * 640x960. A 720x1440 screen gives 960 × (2 / 1.5) − 960 = 320 added to y, and a wider screen
 * subtracts.
 */
using UnityEngine;



public class SpriteResizer : MonoBehaviour
{
  public const float DEFAULT_SCREEN_WIDTH    = 640.0f;
  public const float DEFAULT_SCREEN_HEIGHT   = 960.0f;
  
  void Awake()
  {
    UpdateResize();
  } 
  
  void UpdateResize()
  {
    var transform = base.transform;
		var scale = transform.localScale;

    float width = Screen.width;
    float height = Screen.height;

    float ratio = height/width;
    float defaultRatio = DEFAULT_SCREEN_HEIGHT/ DEFAULT_SCREEN_WIDTH;
    float returnValue = DEFAULT_SCREEN_HEIGHT * (ratio / defaultRatio) - DEFAULT_SCREEN_HEIGHT;
    
		scale.y += returnValue;
    transform.localScale = scale;
  }
}
