/*
 * Downloads the asset bundles listed for this platform in a design table and serves objects from
 * them, falling back to default objects from Resources when a bundle or object is missing. Preload
 * reads the table into m_dictAssetInfos and queues every entry not yet loaded or loading. Update
 * then starts queued downloads as coroutines, keeping at most sametime_load_count_max running.
 * Each finished download lands in m_dictAssetBundles, which GetAsset, IsAsset, IsLoadComplete and
 * LoadProgress read. Awake is the only place that sets Instance, so the component must have woken
 * before Instance is used.
 */
using System.Collections;
using System.Collections.Generic;
using BraveRix;
using UnityEngine;

public class DownloadAssetManager : MonoBehaviour
{
    private const string downloadassetinfo_filename = "New_RefDownloadAssetInfo";
    /// <summary>
    /// Caps concurrent downloads; with 1, bundles download one after another in queue order.
    /// </summary>
    private const int sametime_load_count_max = 1;

    private class AssetInfo
    {
        public string assetID;
        public string url;
        public int version;

        public AssetInfo(string _assetID, string _url, int _version)
        {
            assetID = _assetID;
            url = _url;
            version = _version;
        }
    }

    /// <summary>
    /// Entries waiting for Update to start them; failed downloads are put back at the tail.
    /// </summary>
    private Queue<AssetInfo> m_preloadAssetInfos = new Queue<AssetInfo>();
    /// <summary>
    /// Requests in flight, read by LoadProgress for partial progress.
    /// </summary>
    private LinkedList<WWW> m_currentLoad = new LinkedList<WWW>();
    /// <summary>
    /// Asset IDs with a running coroutine, so Preload does not queue them a second time.
    /// </summary>
    private HashSet<string> m_loadingAssetIDs = new HashSet<string>();
    /// <summary>
    /// Table rows for the current store type, keyed by asset ID; this sets the total used by
    /// IsLoadComplete and LoadProgress.
    /// </summary>
    private Dictionary<string, AssetInfo> m_dictAssetInfos = new Dictionary<string, AssetInfo>();
    private Dictionary<string, AssetBundle> m_dictAssetBundles = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// Fallback objects from Resources, keyed by Resources path, so each default is loaded once and
    /// then reused.
    /// </summary>
    private Dictionary<string, Object> m_dicDefaultObj = new Dictionary<string, Object>();
    /// <summary>
    /// Number of running LoadAssetBundle coroutines, raised at their start and lowered at their
    /// end.
    /// </summary>
    private int m_currentLoadCount = 0;

    private static DownloadAssetManager s_instance = null;
    public static DownloadAssetManager Instance
    {
        get { return s_instance; }
    }

    private void Awake()
    {
        s_instance = this;
    }

    // Update is called once per frame
    private void Update()
    {
        // Starts at most one download per frame, and only while below the concurrency cap.
        if (m_currentLoadCount < sametime_load_count_max)
        {
            if (m_preloadAssetInfos.Count > 0)
            {
                AssetInfo info = m_preloadAssetInfos.Dequeue();
                StartCoroutine(LoadAssetBundle(info));
            }
        }
    }

    /// <summary>
    /// 프리로드 할것들의 리스트들을 불러옴
    /// </summary>
    private void LoadInfo()
    {
        m_dictAssetInfos.Clear();

        // Prefers the cached table, which is decrypted; only when no cache exists is the plain XML
        // from Resources read, and with neither the info dictionary stays empty.
        byte[] byteData = ResourceManager.Instance.GetCacheData(downloadassetinfo_filename + ".xts");
        byte[] byteData2 = null;

        if (byteData == null)
        {
            // 없으면 원본 파일 읽어옴
            TextAsset file = Resources.Load<TextAsset>("Res/xts/" + downloadassetinfo_filename + ".xml");
            if (null != file) byteData2 = file.bytes;
            else return;
        }
        else
        {
            byteData2 = Galnevex_Xts.Decrypt(byteData);
        }

        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(byteData2));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                //데이터테이블
                string assetId = string.Empty;
                // A Node without an OSType tag is treated as Android.
                eStoreType eStoreType = eStoreType.eStoreType_Android;
                string url = string.Empty;
                int version = 0;

                // Reads child tags until the closing Node tag; missing tags keep their defaults.
                while (xmlReader.Read("Node"))
                {
                    //리스트
                    if (xmlReader.tagName == "AssetId" && xmlReader.isOpeningTag) assetId = System.Convert.ToString(xmlReader.content);
                    if (xmlReader.tagName == "OSType" && xmlReader.isOpeningTag) eStoreType = (eStoreType)System.Convert.ToInt32(xmlReader.content);
                    if (xmlReader.tagName == "Url" && xmlReader.isOpeningTag) url = System.Convert.ToString(xmlReader.content);
                    if (xmlReader.tagName == "Version" && xmlReader.isOpeningTag) version = System.Convert.ToInt32(xmlReader.content);
                }

                // Rows for other store types are dropped; two kept rows with the same AssetId make
                // Dictionary.Add throw.
                if (eStoreType == CommonDefine.StoreType)
                    m_dictAssetInfos.Add(assetId, new AssetInfo(assetId, url, version));
            }
        }
    }

    public void Preload()
    {
        // Rebuilds the info table on each call, then refills the queue from scratch.
        LoadInfo();

        m_preloadAssetInfos.Clear();
        foreach (var info in m_dictAssetInfos.Values)
        {
            // Bundles already loaded or still loading are not queued again, so Preload can be called
            // again to fetch only what is still missing.
            if (!m_dictAssetBundles.ContainsKey(info.assetID) && !m_loadingAssetIDs.Contains(info.assetID))
                m_preloadAssetInfos.Enqueue(info);
        }
    }

    public bool IsAsset(string assetID)
    {
        return m_dictAssetBundles.ContainsKey(assetID);
    }

    public T GetAsset<T>(string assetID, string name) where T : Object
    {
        AssetBundle ab = null;
        // A loaded bundle is tried first. If it holds an object with this name, that object is
        // returned (null when it is not a T), and only a missing object falls through to the
        // defaults.
        if (m_dictAssetBundles.TryGetValue(assetID, out ab) && null != ab)
        {
            Object asset = ab.Load(name);
            if (asset != null)
                return asset as T;
        }

        // 없다면 그냥 Resources 폴더로..
        Object o = null;
        if (assetID == "Ball")
        {
            if (name.Contains("icon"))
            {
                // Icon names containing "_iconeffect" have no default and reach the final null
                // return.
                if (!name.Contains("_iconeffect"))
                {
                    if (m_dicDefaultObj.TryGetValue("OffLine/Ball/DefaultBallIcon", out o))
                        return o as T;
                    else
                    {
                        o = Resources.Load("OffLine/Ball/DefaultBallIcon");
                        m_dicDefaultObj.Add("OffLine/Ball/DefaultBallIcon", o);
                        return o as T;
                    }
                }
            }
            else
            {
                //랜덤 설정함
                var path = "OffLine/Ball/DefaultBall";
                // Names with "Ball_1" always get DefaultBall; any other name gets DefaultBall or
                // DefaultBall2 with equal chance, since Random.Range(0, 2) on ints returns 0 or 1.
                if (!name.Contains("Ball_1"))
                {
                    var rnd = UnityEngine.Random.Range(0, 2);
                    if (rnd > 0)
                        path = "OffLine/Ball/DefaultBall2";
                }

                if (m_dicDefaultObj.TryGetValue(path, out o))
                    return o as T;
                else
                {
                    o = Resources.Load(path);
                    m_dicDefaultObj.Add(path, o);
                    return o as T;
                }
            }
        }
        else if (assetID == "Pin")
        {
            // Order matters: "_info" is checked before "icon", and "_fullicon" before the plain
            // icon, because "_fullicon" also contains "icon".
            if (name.Contains("_info"))
            {
                if (m_dicDefaultObj.TryGetValue("OffLine/Pin/DefaultPin_info", out o))
                    return o as T;
                else
                {
                    o = Resources.Load("OffLine/Pin/DefaultPin_info");
                    m_dicDefaultObj.Add("OffLine/Pin/DefaultPin_info", o);
                    return o as T;
                }
            }
            else if (name.Contains("icon"))
            {
                if (name.Contains("_fullicon"))
                {
                    if (m_dicDefaultObj.TryGetValue("OffLine/Pin/DefaultPin_FullIcon", out o))
                        return o as T;
                    else
                    {
                        o = Resources.Load("OffLine/Pin/DefaultPin_FullIcon");
                        m_dicDefaultObj.Add("OffLine/Pin/DefaultPin_FullIcon", o);
                        return o as T;
                    }
                }
                else
                {
                    if (m_dicDefaultObj.TryGetValue("OffLine/Pin/DefaultPin_Icon", out o))
                        return o as T;
                    else
                    {
                        o = Resources.Load("OffLine/Pin/DefaultPin_Icon");
                        m_dicDefaultObj.Add("OffLine/Pin/DefaultPin_Icon", o);
                        return o as T;
                    }
                }
            }
            else
            {
                if (m_dicDefaultObj.TryGetValue("OffLine/Pin/DefaultPin", out o))
                    return o as T;
                else
                {
                    o = Resources.Load("OffLine/Pin/DefaultPin");
                    m_dicDefaultObj.Add("OffLine/Pin/DefaultPin", o);
                    return o as T;
                }
            }
        }
        else if (assetID == "Lane")
        {
            // Same icon order as for Pin, with no info case.
            if (name.Contains("icon"))
            {
                if (name.Contains("_fullicon"))
                {
                    if (m_dicDefaultObj.TryGetValue("OffLine/Lane/DefaultLane_FullIcon", out o))
                        return o as T;
                    else
                    {
                        o = Resources.Load("OffLine/Lane/DefaultLane_FullIcon");
                        m_dicDefaultObj.Add("OffLine/Lane/DefaultLane_FullIcon", o);
                        return o as T;
                    }
                }
                else
                {
                    if (m_dicDefaultObj.TryGetValue("OffLine/Lane/DefaultLane_Icon", out o))
                        return o as T;
                    else
                    {
                        o = Resources.Load("OffLine/Lane/DefaultLane_Icon");
                        m_dicDefaultObj.Add("OffLine/Lane/DefaultLane_Icon", o);
                        return o as T;
                    }
                }
            }
            else
            {
                if (m_dicDefaultObj.TryGetValue("OffLine/Lane/DefaultLane", out o))
                    return o as T;
                else
                {
                    o = Resources.Load("OffLine/Lane/DefaultLane");
                    m_dicDefaultObj.Add("OffLine/Lane/DefaultLane", o);
                    return o as T;
                }
            }
        }
        else
        {
            // Any other asset ID is matched by exact name; names other than these four return
            // null.
            if (name == "stage")
            {
                if (m_dicDefaultObj.TryGetValue("OffLine/Stage/DefaultStage", out o))
                    return o as T;
                else
                {
                    o = Resources.Load("OffLine/Stage/DefaultStage");
                    m_dicDefaultObj.Add("OffLine/Stage/DefaultStage", o);
                    return o as T;
                }
            }
            else if (name == "emblem")
            {
                var path = "OffLine/Stage/TutorialEmblem";
                // Asset IDs containing that stage name get the tutorial emblem, and every other ID
                // gets the default emblem.
                if (!assetID.Contains("Stage_LosAngeles"))
                    path = "OffLine/Stage/DefaultEmblem";

                if (m_dicDefaultObj.TryGetValue(path, out o))
                    return o as T;
                else
                {
                    o = Resources.Load(path);
                    m_dicDefaultObj.Add(path, o);
                    return o as T;
                }
            }
            else if (name == "bar")
            {
                if (m_dicDefaultObj.TryGetValue("OffLine/Stage/DefaultBar", out o))
                    return o as T;
                else
                {
                    o = Resources.Load("OffLine/Stage/DefaultBar");
                    m_dicDefaultObj.Add("OffLine/Stage/DefaultBar", o);
                    return o as T;
                }
            }
            else if (name == "smallbar")
            {
                if (m_dicDefaultObj.TryGetValue("OffLine/Stage/DefaultSmallBar", out o))
                    return o as T;
                else
                {
                    o = Resources.Load("OffLine/Stage/DefaultSmallBar");
                    m_dicDefaultObj.Add("OffLine/Stage/DefaultSmallBar", o);
                    return o as T;
                }
            }
        }

        //해당 에셋이 없다면 NULL 리턴

        return null;
    }

    /// <summary>
    /// 에셋번들 로드
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private IEnumerator LoadAssetBundle(AssetInfo info)
    {
        // The counter and the loading set are updated before the first yield, so Update and
        // Preload see this download as running at once.
        m_currentLoadCount++;
        m_loadingAssetIDs.Add(info.assetID);
        // Unity returns the cached bundle for this url and version when one exists, and otherwise
        // downloads and caches it.
        WWW www = WWW.LoadFromCacheOrDownload(info.url, info.version);
        m_currentLoad.AddLast(www);

        yield return www;

        if (www != null && string.IsNullOrEmpty(www.error))
        {
            // On success the bundle is stored under its asset ID, where IsAsset and GetAsset look
            // it up.
            m_dictAssetBundles.Add(info.assetID, www.assetBundle);
            m_currentLoad.Remove(www);
        }
        else if (www != null)
            m_preloadAssetInfos.Enqueue(info);

        // Any asset ID containing "Pin" resets BowlingPinAssetManager after each attempt, whether
        // it succeeded or failed.
        if (info.assetID.Contains("Pin"))
            BowlingPinAssetManager.Instance.Reset();

        // Cleared last so the ID stays marked as loading for the whole attempt.
        m_loadingAssetIDs.Remove(info.assetID);
        m_currentLoadCount--;
    }

    #region INFORMATION
    public bool IsLoadComplete
    {
        // Also true when the table is empty; it compares counts only, not which IDs are loaded.
        get { return m_dictAssetInfos.Count == m_dictAssetBundles.Count; }
    }

    public float LoadProgress
    {
        get
        {
            // An empty table reports full progress instead of dividing by zero.
            if (m_dictAssetInfos.Count == 0)
                return 1.0f;

            // Each finished bundle counts 1 and each request in flight adds its 0 to 1 progress: 4
            // rows, 2 loaded and one at 0.5 give 2.5 / 4 = 0.625.
            float count = m_dictAssetInfos.Count;
            float loaded = m_dictAssetBundles.Count;
            foreach (var www in m_currentLoad)
                loaded += www.progress;

            return Mathf.Clamp01(loaded / count);
        }
    }
    #endregion
}
