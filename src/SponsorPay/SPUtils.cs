using UnityEngine;

namespace SponsorPay
{
  public class SPUtils
  {
    /// <summary>
    /// Logs two warnings naming the method that called this one.
    /// </summary>
    public static void printWarningMessage () {
      Debug.Log("WARNING: SponsorPay plugin is not available on this platform.");      
      Debug.Log("WARNING: the \""+GetMethodName()+"\" method does not do anything");
    }

    private static string GetMethodName () {
      System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();
      
      // the follow stack frames are available at this point:
      //   STACK FRAME                       INFORMATION ABOUT SAID STACK FRAME                     
      // 0 SponsorPay.SPUtils.GetMethodName() Method name, isn't it obvious?
      // 1 SponsorPay.SPUtils.printWarningMessage()   Method name SPECIAL!!!! 
      
      // So we need to go further towards the bottom of the stack to get the correct calling method name      
      System.Diagnostics.StackFrame caller = stackTrace.GetFrame(2);
      
      return caller.GetMethod().Name;
    }
  }
}
