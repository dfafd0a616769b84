/*
 * On Start, binds subTexture to the shader property named propertyName on this object's UITexture,
 * and skips this when either one is missing.
 */
using UnityEngine;

public class UITextureSubTexture : MonoBehaviour
{
  public Texture subTexture;
  public string propertyName = "_Alpha";

  void Start()
  {    
    if( ! string.IsNullOrEmpty(propertyName) && subTexture != null ) {
       UITexture _uiTexture = GetComponent<UITexture>();
      _uiTexture.SetTexture(propertyName, subTexture);
    }
  }
}
