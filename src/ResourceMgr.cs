/*
 * Fetches a remote config.xml at startup to decide whether the game runs online, runs offline or
 * needs an update, and starts any downloads the config lists. Awake makes the first instance a
 * persistent singleton, builds the config URL and enters the downloading state. SetState resets
 * the shared timer and, for that state, starts the GetConfig coroutine. Update counts time and
 * falls back to offline once downloading has lasted the timeout. GetConfig passes the response to
 * ParseConfig, which may set the update-required state and starts one coroutine per listed
 * download.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// 更新管理
/// </summary>
public class ResourceMgr : MonoBehaviour
{
    /// <summary>
    /// 更新状态
    /// </summary>
    private enum State
    {
        INITIAL,   // 初始状态
        DOWNLOADING,   // 下载中
        READY_ONLINE,  // 联网成功
        READY_OFFLINE, // 联网失败
        REQUIRE_UPDATE,    // 需要更新
    }

    /// <summary>
    /// Compared with the config's minversion as a System.Version, so each dot-separated part is
    /// compared as a number, not as text.
    /// </summary>
    private string m_strVersion = "1.0.11";// 游戏主版本号

    public static ResourceMgr m_instance = null;

    private string m_strConfigUrl;
    private State m_state;
    private float m_timer;
    /// <summary>
    /// Measured in seconds, because Update adds Time.deltaTime to m_timer.
    /// </summary>
    private const float TIMEOUT = 10; // 访问\更新资源的超时时间

    // Use this for initialization
    void Start()
    {
    }




    // Update is called once per frame
    void Update()
    {
        // m_timer is reset to zero by every SetState call, so it measures time spent in the
        // current state.
        m_timer += Time.deltaTime;

        switch (m_state)
        {
            case State.DOWNLOADING:
                {
                    // 下载时访问/更新资源超时 

                    if (m_timer >= TIMEOUT)
                    {
                        SetState(State.READY_OFFLINE);
                    }
                }
                break;

            case State.READY_ONLINE:

                break;

            case State.READY_OFFLINE:

                break;
        }

    }



    public void Awake()
    {
        // Only the first instance sets up the singleton and starts the config download, so a later
        // instance does neither.
        if (m_instance != null)
        {
            return;
        }
        m_strConfigUrl = Load1.intance.url + "/config.xml";

        // 游戏退出后不删除创建的对象
        m_instance = this;
        DontDestroyOnLoad(this);

        SetState(State.DOWNLOADING);
    }

    // 改变游戏状态
    private void SetState(State state)
    {
        m_state = state;
        // Resetting here restarts the timeout for each state entered.
        m_timer = 0;;

        switch (m_state)
        {
            case State.DOWNLOADING:
                {
                    // Download config
                    WWW getResource = new WWW (m_strConfigUrl);
                    // The coroutine runs across frames while Update keeps checking the timeout.
                    StartCoroutine (GetConfig (getResource));


                }
                break;
            case State.READY_ONLINE:

                break;
            case State.READY_OFFLINE:

                break;
            case State.REQUIRE_UPDATE:

                break;
        }
    }

    public IEnumerator GetConfig(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            ParseConfig(www.bytes);
            // ParseConfig may already have set REQUIRE_UPDATE, and this check keeps that state
            // from being replaced by READY_ONLINE.
            if (m_state != State.REQUIRE_UPDATE)
            {
                SetState(State.READY_ONLINE);
            }
        }
        else
        {
            SetState(State.READY_OFFLINE);
        }
        www.Dispose ();
    }

    public IEnumerator DownloadText (string url)
    {     

        WWW getData = new WWW (url);
        yield return getData;

    }

    public IEnumerator DownloadAssets(string url, int version)
    {
        // Unity serves the bundle from its cache when this URL and version were cached before;
        // otherwise it downloads it.
        using ( WWW asset = WWW.LoadFromCacheOrDownload(url, version))
        {
            // 返回下载进度
            yield return asset;

            AssetBundle bundle = asset.assetBundle;

            yield return new WaitForSeconds(1);

            if (bundle != null)
            {
                // Passing false frees the bundle's own data but keeps any assets already loaded
                // from it.
                bundle.Unload(false);
            }

        }

    }

    // 解析config
    public void ParseConfig(byte[] text)
    {
        XmlDocument xml = new XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities.
        xml.XmlResolver = null;
        xml.Load(new System.IO.MemoryStream(text));
        // Only the direct children of the root element are examined, and each is matched by its
        // name.
        XmlNodeList rootChild = xml.SelectSingleNode("root").SelectNodes("*");

        foreach (XmlElement child in rootChild)
        {
            // 检查是否需要更新游戏
            if ("version" == child.Name)
            {
                for (int i = 0; i < child.Attributes.Count; i++)
                {
                    XmlAttribute eachAttr = child.Attributes[i];
                    if ("minversion" == eachAttr.Name)
                    {
                        Debug.Log("minversion:" + eachAttr.Value);

                        // 游戏主版本过低，需要更新
                        if (0 > new System.Version(m_strVersion).CompareTo(new System.Version(eachAttr.Value)))
                        {
                            // For example, a build version of 1.0.11 and a minversion of 1.1.0
                            // give a negative comparison, so an update is required; a minversion
                            // of 1.0.9 does not require one.
                            SetState(State.REQUIRE_UPDATE);
                        }
                    }
                    else if ("dataversion" == eachAttr.Name)
                    {
                        Debug.Log("dataversion:" + eachAttr.Value);
                    }
                }
            }
            else if ("downloads" == child.Name)
            {
                foreach (XmlElement down in child.SelectNodes("*"))
                {
                    string url = string.Empty;
                    int version = 0;
                    // These defaults mean that an entry missing http_url or version is skipped.
                    string Sassettype = string.Empty;
                    for (int i = 0; i < down.Attributes.Count; i++)
                    {
                        XmlAttribute eachAttr = down.Attributes[i];
                        if ("http_url" == eachAttr.Name)
                        {

                            url = eachAttr.Value;
                            Debug.Log("http:" + eachAttr.Value);
                        }
                        else if ("version" == eachAttr.Name)
                        {
                            // int.Parse throws on a value that is not an integer, which stops the
                            // parsing of the rest of the config.
                            version = int.Parse(eachAttr.Value);
                            Debug.Log("version:" + eachAttr.Value);
                        }
                        else if ("asset_type" == eachAttr.Name)
                        {
                            Sassettype = eachAttr.Value;

                            Debug.Log("ASSET TYPE: "+eachAttr.Value);
                        }

                    }

                    // 下载
                    if ((url.Length > 0) && (version > 0) )
                    {
                        // An asset_type other than assetbundle or txt starts no download.
                        if(Sassettype == "assetbundle")
                        {
                            StartCoroutine(DownloadAssets(url, version));
                        }
                        else if(Sassettype == "txt")
                        {
                            StartCoroutine (DownloadText (url));
                        }


                    }
                }
            }
        }
    }

}
