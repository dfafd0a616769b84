/*
 * Tracks one in-app cash purchase through several server steps and a payment made through
 * FacebookManager, and keeps a queue of saved purchase records that can be sent again later to
 * restore purchases. ConsumPurchase stores the user, item and product and sends the step-check
 * request. RequestConsumPurchase then treats its message as the purchase token and starts the
 * payment. ConsumProduct sends the apply request with the purchase data that
 * SetAwaitingVerificationData stored earlier. RequestValidation reports the result through
 * PurchaseCompleteEvent and clears the in-progress flag. The steps share their state through
 * instance fields, so each step must run after the step that fills the fields it reads. Store
 * prices are cached per product id for display.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BraveRix;

/// <summary>
/// 인앱 관련 처리 클래스
/// </summary>
public class InAppManager : MonoBehaviour 
{
	private static InAppManager ms_instance;
	
	/// <summary>
    /// 싱글톤 인스턴스
    /// </summary>
    public static InAppManager Instance
    {
        // Looks for an existing component in the scene first. If there is none, it creates a
        // GameObject that survives scene loads and holds both InAppListener and InAppManager.
        get
        {
            if (null == ms_instance)
            {
                ms_instance = FindObjectOfType(typeof(InAppManager)) as InAppManager;
                if (null == ms_instance)
                {
                    GameObject instGO = new GameObject("InAppManager");
					DontDestroyOnLoad(instGO);
                    instGO.AddComponent<InAppListener>();
                    ms_instance = instGO.AddComponent<InAppManager>();
                }
            }
            return ms_instance;
        }
    }
	
	/// <summary>
	/// Set to true when a purchase starts. PurchaseError, PurchaseComplete and
	/// OpenPurchaseErrorGuide set it back to false.
	/// </summary>
	private bool m_isPlayPurchase;
    private int m_nItemID;
    private long m_param1;    
    private string m_bundleId = string.Empty;
    private string m_uid = string.Empty;
    private string m_strProductID = string.Empty;
    private string m_strPurchaseData = string.Empty;
    private string m_strSignature = string.Empty;

	private string m_strPurchaseToken = string.Empty;
    private string m_strSignData = string.Empty;
    private string m_strTxID = string.Empty;
    private string m_strPaymentID = string.Empty;
    private string m_strTransactionReceipt = string.Empty;

	/// <summary>
    /// URI정보
    /// </summary>
    private string dev_urlInappFinal = string.Empty;
    private string dev_urlInappStep1 = string.Empty;

	/// <summary>
    /// 결제정보 리스트
    /// </summary>
    private List<Dictionary<string, object>> m_listdictPruchaseData = new List<Dictionary<string, object>>();


    class StoreProductInfo
    {
        public string formattedPrice;
        public string title;
        public string description;
        public string currencySymbol;
        public string currencyCode;

        public StoreProductInfo(string _formattedPrice, string _title, string _description, string _currencySymbol, string _currencyCode)
        {
            formattedPrice = _formattedPrice;
            title = _title;
            description = _description;
            currencySymbol = _currencySymbol;
            currencyCode = _currencyCode;
        }
    }

    /// <summary>
    /// 스토어 가격 정보( key : Product id, value : 가격 정보 )
    /// </summary>
    private Dictionary<string, StoreProductInfo> m_dictStoreProductInfo = new Dictionary<string, StoreProductInfo>();


    #region Event
    public static event Action<bool, string> PurchaseCompleteEvent;
    #endregion

	/*
	 * 쇼핑 관련
	 */

	/// <summary>
    /// 초기화
    /// </summary>
    public void Init(string bundleId, string[] arryProduct)
    {
        // The bundle id is later written as AppID into each record that MakeJson builds.
        m_bundleId = bundleId;
        PurchaseDataLoad();
    }

    /// <summary>
    /// URI 정보 셋팅
    /// </summary>
    public void SetURL(string strStep, string strFinal)
    {
        dev_urlInappFinal = strFinal;
        dev_urlInappStep1 = strStep;
    }

    /// <summary>
    /// 구글 상품가져 오기
    /// </summary>
	public void GoogleQueryInventory(string[] skus) 
    {
    }

	/// <summary>
    /// 캐쉬 상품 구매하기
    /// </summary>
    public void ConsumPurchase(string uid, long param1, int nItemID, string strProductId)
    {
        m_isPlayPurchase = true;
        m_uid = uid;
        m_nItemID = nItemID;
        m_strProductID = strProductId;
        m_param1 = param1;

        // Only the step-check request is sent here. The payment itself starts after the server
        // answers in RequestConsumPurchase.
        SelroTo.Instance.BuyCashStepCheckReq(m_uid, nItemID);
    }

	public string GetCurrentRestoreProductID()
    {
        // Reads the oldest queued record without removing it, so repeated calls return the same id
        // until RestoreConsumProduct takes that record.
        if (m_listdictPruchaseData.Count == 0)
            return string.Empty;

        return Convert.ToString(m_listdictPruchaseData[0]["ProductID"]);
    }

	public void ConsumProduct()
    {
        // Wraps the stored purchase data in a one-key JSON object. The token comes from
        // Response_ConsumPurchase, and the final false marks this as a normal purchase rather than
        // a restore.
        Dictionary<string, object> dict = new Dictionary<string, object>();

        dict.Add("PurchaseData", m_strPurchaseData);
        string strPurchaseInfo = MiniJSON.Json.Serialize(dict);

        SelroTo.Instance.BuyCashStepApplyReq(m_uid, m_nItemID, (byte)GetStoreType(), m_strPurchaseToken, strPurchaseInfo, false);
    }

    public void RestoreConsumProduct(string uid)
    {
        if (m_listdictPruchaseData.Count <= 0)
            return;

        // The record is taken off the queue before the request is sent, so each call moves on to
        // the next saved purchase.
        Dictionary<string, object> dict = m_listdictPruchaseData[0];
        m_listdictPruchaseData.RemoveAt(0);


        string strPurchaseToken = dict["PurchaseToken"].ToString();
        m_strProductID = dict["ProductID"].ToString();
        // The item id is looked up again from the product id, because the saved record stores only
        // the product.
        m_nItemID = ShopInfoManager.Instance.GetCashShopInfoFromProductID(m_strProductID).id;

        Dictionary<string, object> prTemp = new Dictionary<string, object>();
        string strPrData = dict["PurchaseData"].ToString();
        prTemp.Add("PurchaseData", strPrData);
        string strPurchaseInfo = MiniJSON.Json.Serialize(prTemp);

        // Uses the given uid and the record's own token instead of the current purchase fields,
        // and sends true to mark a restore.
        SelroTo.Instance.BuyCashStepApplyReq(uid, m_nItemID, (byte)GetStoreType(), strPurchaseToken, strPurchaseInfo, true);
    }

    public void PurchaseError()
    {
        // A failure is reported with null response data.
        PurchaseCompleteEvent(false, null);
        m_isPlayPurchase = false;
    }

	public void PurchaseComplete(bool isSuccess, string responseData)
    {
        PurchaseCompleteEvent(isSuccess, responseData);
        m_isPlayPurchase = false;
    }

	public void PurchaseDataLoad()
    {
    }

	public void PurchaseDataSave(bool bRestore = false)
    {
    }

	public string GetStoreProductFormatedPrice(string storeProductId)
    {
        if (m_dictStoreProductInfo.ContainsKey(storeProductId))
        {
            return m_dictStoreProductInfo[storeProductId].formattedPrice;
        }

        // Returns an empty string for a product that AddStoreProductInfo has not seen yet.
        return string.Empty;
    }

	private void LoadJson(string json)
    {
        // Expects a top-level object with a PurchaseInfo array of objects. Every value in those
        // objects is cast to string, so a non-string JSON value such as a number fails the cast.
        // New records are added after any already in the list.
        Dictionary<string, object> dict = (Dictionary<string, object>)MiniJSON.Json.Deserialize(json);

        object objPruchaseData ;
        if (dict.ContainsKey("PurchaseInfo") && dict.TryGetValue("PurchaseInfo", out objPruchaseData))
        {
            List<object> listPurchaseData = (List<object>)objPruchaseData;
            foreach (Dictionary<string, object> obj in listPurchaseData)
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                foreach (KeyValuePair<string, object> pair in obj)
                {
                    d.Add(pair.Key, (string)pair.Value);
                }
                m_listdictPruchaseData.Add(d);
            }
        }
    }

	/// <summary>
    /// 결제 타입
    /// </summary>
    private eStoreType GetStoreType()
    {
        // Always returns Facebook. The callers cast it to a byte for the server requests.
        return eStoreType.eStoreType_Facebook;
    }

	/// <summary>
    /// 결제 검증 
    /// </summary>
    public void RequestValidation(bool bResult, string msg, bool bResotre = false)
    {
        // The purchase is saved before the failure is reported, so it can be sent again later as a
        // restore.
        if (bResult == false)
            PurchaseDataSave(bResotre);

        Response_Validation(bResult, msg);
    }

	/// <summary>
    /// 검증 요청
    /// </summary>
    private void Response_Validation(bool bResult, string responseData)
    {
        PurchaseComplete(bResult, responseData);
    }

	/// <summary>
    /// 상품 소비 요청
    /// </summary>
    public void RequestConsumPurchase(bool bResult, string msg)
    {
        if (bResult)
        {
            // On success the message is passed on as the purchase token.
            Response_ConsumPurchase(bResult, msg);
        }
        else
        {
            PurchaseError();
        }
    }

	/// <summary>
    /// 상품 소비 요청 응답
    /// </summary>
    private void Response_ConsumPurchase(bool bResult, string strPurchaseToken)
    {
        if (bResult)
        {
            m_strPurchaseToken = strPurchaseToken;
            // Starts the payment with a quantity of 1 for the current product, using the token the
            // server returned.
            FacebookManager.Instance.Pay(m_strProductID, 1, m_strPurchaseToken, null);
        }
        else
        {
            PurchaseError();
        }
    }

    private string MakeJson(bool bRestore = false)
    {
        Dictionary<string, object> dict = new Dictionary<string, object>();
        Dictionary<string, object> dContent = new Dictionary<string, object>();

        List<Dictionary<string, object>> listContent = new List<Dictionary<string, object>>();
        // The output starts with every record already in the queue.
        if (m_listdictPruchaseData.Count > 0)
        {
            foreach (Dictionary<string, object> d in m_listdictPruchaseData)
            {
                listContent.Add(d);
            }
        }


        // When not restoring, a record for the current purchase is built from the fields. It is
        // added both to the output and to the queue itself, so two calls with false add two
        // copies. For example, with one record queued, the output holds two records and the queue
        // grows to two.
        if (!bRestore)
        {
            dContent.Add("PurchaseToken", m_strPurchaseToken);
            dContent.Add("PurchaseData", m_strPurchaseData);
            dContent.Add("AppID", m_bundleId);
            dContent.Add("ProductID", m_strProductID);
            dContent.Add("Signature", m_strSignature);
            listContent.Add(dContent);

            m_listdictPruchaseData.Add(dContent);
        }



        dict.Add("PurchaseInfo", listContent);

        return MiniJSON.Json.Serialize(dict);
    }

    private string GetPruchaseDataFilePath()
    {
        string strPath = "PurcahseFaileData";

        // The file is kept under Unity's temporary cache path.
        return Path.Combine(Application.temporaryCachePath, strPath);
    }

	/// <summary>
    /// 인증 정보 설정
    /// </summary>
    public void SetAwaitingVerificationData(string purchaseData, string signature)
    {
        m_strPurchaseData = purchaseData;
        m_strSignature = signature;
    }

	/// <summary>
    /// TXID, SignData 설정
    /// </summary>
    public void SetTXIDAndSignData(string txId, string signData)
    {
        m_strTxID = txId;
        m_strSignData = signData;
    }

	/// <summary>
    /// 결제 ID 설정
    /// </summary>
	public void SetPaymentID(string paymentId)
    {
        m_strPaymentID = paymentId;
    }

	/// <summary>
    /// 실패한 데이터 있는지 확인
    /// </summary>
    public bool IsValidationFaileData()
    {
        return false;
    }

	/// <summary>
    /// 스토어 가격 정보 추가
    /// </summary>
	public void AddStoreProductInfo(string storeProductId, string formattedPrice, string title, string description, string currencySymbol, string currencyCode)
    {
        StoreProductInfo storeProductInfo = null;
        // Updates the entry if the product id is already known and adds a new one if not, so
        // repeated store queries never cause a duplicate-key error.
        if (m_dictStoreProductInfo.TryGetValue(storeProductId, out storeProductInfo))
        {
            storeProductInfo.formattedPrice = formattedPrice;
            storeProductInfo.title = title;
            storeProductInfo.description = description;
            storeProductInfo.currencySymbol = currencySymbol;
            storeProductInfo.currencyCode = currencyCode;
        }
        else
        {
            m_dictStoreProductInfo.Add(storeProductId, new StoreProductInfo(formattedPrice, title, description, currencySymbol, currencyCode));
        }

    }

    /// <summary>
    /// 결제 취소 된 경우 데이터 처리
    /// </summary>
    public void OpenPurchaseErrorGuide()
    {
        // Saves the current purchase and clears the in-progress flag without raising
        // PurchaseCompleteEvent.
        PurchaseDataSave(false);
        m_isPlayPurchase = false;
    }

    public string SetTransactionReceipt { set { m_strTransactionReceipt = value; } }

    /// <summary>
    /// 결제 진행 플래그
    /// </summary>
    public bool IsPlayPurchase { get { return m_isPlayPurchase; } }

    /// <summary>
    /// 결제 ID
    /// </summary>
    public int ItemID { get { return m_nItemID; } } 

    /// <summary>
    /// 결제 제품 ID
    /// </summary>
    public string ProductID { get { return m_strProductID; } }


    /// <summary>
    /// 소모 ID
    /// </summary>
    private string PurchaseToken { get { return m_strPurchaseToken; } }
}
