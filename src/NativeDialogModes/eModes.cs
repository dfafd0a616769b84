using UnityEngine;

namespace NativeDialogModes
{
    public enum eModes
    {
        /// <summary>
        /// WEBVIEW_DIALOG_MODE = 0 is the default value of eModes.
        /// </summary>
        WEBVIEW_DIALOG_MODE,            // 웹뷰로 공유하기.
        FAST_APP_SWITCH_SHARE_DIALOG,   // 설치된 앱이 Facebook인 경우 페이스북앱을 팝업으로 띄워서 공유.
    }
}
