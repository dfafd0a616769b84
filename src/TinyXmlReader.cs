/*
 * Steps through an XML string one tag per Read call, keeping its position in idx between calls.
 * Each call exposes the tag text and whether it opens or closes. For opening tags it also gives
 * the trimmed text up to the next "<"; closing tags leave content unchanged. Read(endingTag) also
 * returns false at the matching closing tag.
 */
using UnityEngine;


public class TinyXmlReader
{
  private int idx = 0;

  public bool isOpeningTag = false;
  public string tagName    = string.Empty;
  public string content    = string.Empty;

  private string xmlString  = string.Empty;

  public TinyXmlReader(string newXmlString)
  {
    xmlString = newXmlString;
  }

  public bool Read()
  {
    idx = xmlString.IndexOf("<", idx);
  
    if( idx == -1 ) {
      return false;
    }
    idx += 1;
  
    int endOfTag = xmlString.IndexOf(">", idx);
    if( endOfTag == -1 ) {
      return false;
    }      
    // Everything between the brackets becomes tagName, so attributes stay in it; for "<a> hi </a>"
    // the calls yield "a" opening with content "hi", then "a" closing.
    tagName = xmlString.Substring(idx, endOfTag-idx);
    idx = endOfTag;

    if( tagName.StartsWith("/") ) {
      isOpeningTag = false;
      tagName = tagName.Remove(0, 1);
    } else {
      isOpeningTag = true;
    }
  
    if( isOpeningTag ) {  
      int nextAngelBracket = xmlString.IndexOf("<", idx);
      if( nextAngelBracket == -1 ) {
        return false;
      }      
      content = xmlString.Substring(idx+1, nextAngelBracket-idx-1);
      content = content.Trim();    
    }
    return true;
  }
  
  public bool Read(string endingTag)
  {
    bool returnBool;
    returnBool = Read();
    if (tagName == endingTag && !isOpeningTag) {
      returnBool = false;
    }
    return returnBool;
  }
}
