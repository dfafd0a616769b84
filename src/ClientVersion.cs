using UnityEngine;

/// <summary>
/// ClientVersionText appends ".R" to the web server version, so 10014 becomes "10014.R".
/// </summary>
public class ClientVersion : MonoBehaviour
{
    private const int webServerVersion = 10014;

	//===============================================================================
	//  Resource Version
	//===============================================================================
	 public const int ResReviewVersion = 85; // 리뷰용
	 public const int ResRealVersion = 5;
     public const int ResDevVersion = 0;

     public static int WebServerVersion
     {
        get
        {
            return webServerVersion;
        }
    } 
    
     public static string ClientVersionText
     {
        get
        {
            return WebServerVersion + ".R";
        }
    }
}
