/*
 * Bridges the game to the Android host activity through AndroidJavaObject. It fetches the current
 * activity, reads two switch values, folds them into Id, starts purchase and ad calls, and
 * forwards string result codes to UIControllerData. Awake runs the setup in order: daily reset,
 * keeping one persistent DontDestroyObject, building the activity handle and code tables, and then
 * a delayed switch query. The static s_jo and the two code dictionaries are shared by every
 * instance and built only while still null. A separate path polls the clock to pause the game in
 * restricted hours and shows a sign-in panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

// UIControllerData的购买方法均在这里实现
public class UIData :  MonoBehaviour {
	public GameObject DontDestroyObject;
	/// <summary>
	/// Static, so it survives scene loads and marks that some instance has already kept its
	/// DontDestroyObject.
	/// </summary>
	private static bool isExist;
	/// <summary>
	/// Holds 1, 2 or 3, chosen by Converter from AdId and HbId.
	/// </summary>
	public int Id;
	public int AdId;
	public int HbId;
    /// <summary>
    /// Handle to the current Android activity, shared by all instances. AndroidSingle sets it,
    /// DengLuBtn replaces it, and the pay, switch and sign-in calls use it.
    /// </summary>
    public static AndroidJavaObject s_jo;
    private static Dictionary<ItemId, string> s_payCodes;
    public ItemId m_payCode = ItemId.item1;
    private static Dictionary<HuawEIItemId, string> m_payCodeHuaWeiDic;
    public HuawEIItemId m_payCodeHuaWei = HuawEIItemId.item1;
    public GameObject NonageNode;
    public GameObject TS;
    public GameObject DL;
    public bool IsQuit;
    public bool IsLeve;
    private static Dictionary<string, int> cc;
    public static UIData _Instance = null;
    void Awake()
    {
        // Set before the duplicate check, so _Instance always refers to the UIData that woke most
        // recently.
        _Instance = this;
        Id = 1;
        //判断是不是新的一天
        if (isNewDay())
        {
            print("新的一天");
            PlayerPrefs.DeleteKey("HeiBao");
        }
        // Only the first UIData keeps its DontDestroyObject across scene loads; each later one
        // destroys its own, so one persistent copy exists.
        if (!isExist)
        {
            DontDestroyOnLoad(DontDestroyObject);
            isExist = true;
        }
        else
        {
            Destroy(DontDestroyObject);
        }
        // Must run before the coroutine, because IEnumAwake calls static methods on s_jo.
        AndroidSingle();
        StartCoroutine(IEnumAwake());
        print("awake");
    }

    IEnumerator IEnumAwake()
    {
        // The two-second delay comes before the switch values are read from the activity.
        yield return new WaitForSeconds(2f);
        Id = 1;
        Debug.Log("Awake()");
        AdId = s_jo.CallStatic<int>("getAdSwitch", string.Empty);
        Debug.Log("AdId++++Awake++++++" + AdId);
        HbId = s_jo.CallStatic<int>("getDarkSwitch", string.Empty);
        Debug.Log("AdId++++Awake++++++" + HbId);
        // Recomputes Id from the freshly read AdId and HbId.
        Converter();
    }

    void Update() {
        // In debug builds only, pressing Q grants the same five missiles as CallVideo.
        if (Debug.isDebugBuild && Input.GetKeyDown(KeyCode.Q)) {
            Ace_InGameUiController.Static.NumberOfMissiles += 5;
            Ace_InGameUiController.Static.OnMisssileCount();
        }
    }

	public void AndroidSingle() 
	{
        // The activity handle and both code tables are built only while still null, so later
        // instances and scene loads reuse them.
        if (s_jo == null)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            s_jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (s_jo == null)
            {
                Debug.LogError("get static object fail***");
            }
            else
            {
                Debug.Log("jni init finish");
            }
        }

        //映射多个计费点  

        if (s_payCodes == null)
        {
            // Maps each ItemId to the code string that mmHandle sends. An ItemId value outside
            // these three keys would make the indexer in mmHandle throw KeyNotFoundException.
            s_payCodes = new Dictionary<ItemId, string>();
            s_payCodes.Add(ItemId.item1, "1");
            s_payCodes.Add(ItemId.item2, "2");
            s_payCodes.Add(ItemId.item3, "3");
            Debug.Log("mm payCodes init finish");
        }

        //映射多个计费点  

        if (m_payCodeHuaWeiDic == null)
        {
            m_payCodeHuaWeiDic = new Dictionary<HuawEIItemId, string>();
            m_payCodeHuaWeiDic.Add(HuawEIItemId.item1, "1");
            m_payCodeHuaWeiDic.Add(HuawEIItemId.item2, "2");
            m_payCodeHuaWeiDic.Add(HuawEIItemId.item3, "3");
            Debug.Log("mm payCodes init finish HuaWei");
        }
    }

    public  void  ShowAd() {
        // Each ad call fetches its own currentActivity, and the using blocks dispose it, so s_jo
        // is left untouched.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("TableScreenAd");
            }
        }
        Debug.Log("开始调用安卓");
    }//Android 插屏广告

    public void NOShowAd()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("TableScreenAd");
            }
        }
        Debug.Log("开始调用安卓");
    }//Android 内推关闭按钮广告
	public void AllVideo() //全视频
	{
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("AllVideo");
            }
        }
        Debug.Log("开始调用安卓");
    }//Android 全视频

    public void PlayVideo()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("PlayVideo");
            }
        }
        Debug.Log("开始调用安卓");
    }//Android 激励视频

    public void MoreGame()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("MoreGame");
            }
        }
        Debug.Log("开始调用安卓");
    }//Android 更多游戏
    public void YSZC()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("YSZC");
            }
        }
        Debug.Log("开始调用安卓");
    }//隐私条例
    /// <summary>
    /// Takes the switch as a string; int.Parse throws FormatException on non-numeric input before
    /// AdId or Id changes.
    /// </summary>
    public void SwitchPay(string adSwitch) {
        AdId = int.Parse(adSwitch);
        Debug.Log("==========+++++++++==call set ad switchUnity" + adSwitch);
        Converter();
    }
    public void BlackPay(string darkSwitch) {
        HbId = int.Parse(darkSwitch);
        Debug.Log("+++++++++++" + darkSwitch);
        Converter();
    }
    public static bool isNewDay()
    {
        // AllDay accumulates '/'-separated long date strings. The first call on a date appends
        // that date and returns true, and later calls that day find it and return false.
        if (!PlayerPrefs.GetString("AllDay").Contains(System.DateTime.Now.ToLongDateString()))//新的一天
        {
            PlayerPrefs.SetString("AllDay", PlayerPrefs.GetString("AllDay") + '/' + System.DateTime.Now.ToLongDateString());
            return true;
        }
        return false;
    }

    /// <summary>
    /// Maps (AdId, HbId) to Id: (0,0) gives 1, (1,0) gives 2, and (0,1) or (1,1) gives 3. Any other
    /// pair, such as (2,0), matches no branch and leaves Id unchanged.
    /// </summary>
    private void Converter() {
        /***
         * 战斗关    
         * 侦察关      条件  (去广告的) AndroidId ==0   (鼻孔) HbId==0   ID==1
         * Store关ure  条件  AndroidId ==1  (鼻孔) HbId==0  ID==2
         * Store关     条件  (去广告的) AndroidId ==0   (鼻孔) HbId==1  ID==3
         * 特务关      条件  (去广告的) AndroidId ==1   (鼻孔) HbId==1  ID==3
         * 
         * */
        if (AdId == 0 && HbId ==0)//战斗关
        {
            Id = 1;
        }
        if (AdId == 1 && HbId == 1)//战
        {
            Id = 3;
        }
        if (AdId == 1 && HbId == 0)
        {
            Id = 2;
        }
        if (AdId == 0 && HbId == 1)
        {
            Id = 3;
        }
        Debug.Log("Converter+++++++++++=" + Id);
    }

    #region 计费点

    //泥块坦克的Android调用代码
    public void mmHandle()
    {
        print("dasdas");
        // Looks up the code string for m_payCode, for example item2 gives "2", and passes it to
        // the static "dark_pay" method. Depends on AndroidSingle having filled s_payCodes and set
        // s_jo.
        String strPayCode = s_payCodes[m_payCode];
        s_jo.CallStatic("dark_pay", strPayCode);
    }


    public void HuaWeiHandle()
    {
        print("huawei");
        // Same flow as mmHandle, using the HuawEIItemId table and "dark_payHuaWei".
        String strPayCode = m_payCodeHuaWeiDic[m_payCodeHuaWei];
        s_jo.CallStatic("dark_payHuaWei", strPayCode);
    }

    #endregion
    #region 动单开始
    public void StartDiaoDan()
    {
        print("=============点击开始");
        s_jo.CallStatic("dark_payStar", null);
    }
    #endregion

    #region 回调
    public void CallBack(string payCode)
    {
        // Only "1", "2" and "3" are forwarded as the matching confirmation number; any other code
        // does nothing.
        if (payCode == "1")
        {
            UIControllerData._Instance.onPlayerConfirmation(1);
        }
        if (payCode == "2")
        {
            UIControllerData._Instance.onPlayerConfirmation(2);
        }
        if (payCode == "3")
        {
            UIControllerData._Instance.onPlayerConfirmation(3);
        }
    }

    public void CallBackYou(string payCode)
    {
        if (payCode == "1")
        {
            UIControllerData._Instance.onPlayerConfirmation(1);
        }
        if (payCode == "2")
        {
            UIControllerData._Instance.onPlayerConfirmation(2);
        }
        if (payCode == "3")
        {
            UIControllerData._Instance.onPlayerConfirmation(3);
        }
        // Unlike CallBack, this always calls ShowUI, whether or not the code matched.
        UIControllerData._Instance.ShowUI(); 
        print("unity ===============You");
    }
    public void CallBackWu(string payCode)
    {
        // Ignores payCode and only calls ShowUI.
        UIControllerData._Instance.ShowUI();
        print("unity ===============Wu");
    }


    public void ShowPushAd()
    {
        Debug.Log("显示==============内推");
    }

    public void HidePushAd()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("TableScreenAd");
            }
        }
        Debug.Log("开始调用安卓");
    }
    #endregion
    #region《闪电出击》前期提前做的视频播放回掉
    public void CallVideo() {
        // Grants five missiles and refreshes the missile count display.
        Ace_InGameUiController.Static.NumberOfMissiles += 5;
        Ace_InGameUiController.Static.OnMisssileCount();
    }
    #endregion

    #region 防沉迷
    /// <summary>
    /// 周几
    /// </summary>
    private void Weekstr()
    {
        //星期：
        string str = DateTime.Now.DayOfWeek.ToString();
        //时
        int shi = DateTime.Now.Hour;
        //分
        int fen = DateTime.Now.Minute;

        // Monday to Thursday always set IsQuit. Friday to Sunday clear it only during hour 20
        // (20:00 to 20:59), so Saturday 20:30 gives false and Saturday 21:00 gives true.
        switch (str)
        {
            case ("Monday"):
                str = "星期一";
                IsQuit = true;

                break;
            case ("Tuesday"):
                str = "星期二";
                IsQuit = true;

                break;
            case ("Wednesday"):
                str = "星期三";
                IsQuit = true;

                break;
            case ("Thursday"):
                str = "星期四";
                IsQuit = true;

                break;
            case ("Friday"):
                str = "星期五";
                if (shi == 20)
                {
                    IsQuit = false;
                }
                else
                {
                    IsQuit = true;
                }

                break;
            case ("Saturday"):
                str = "星期六";
                if (shi == 20)
                {
                    IsQuit = false;
                }
                else
                {
                    IsQuit = true;
                }

                break;
            case ("Sunday"):
                str = "星期日";
                if (shi == 20)
                {
                    IsQuit = false;
                }
                else
                {
                    IsQuit = true;
                }
                break;
            default:
                break;
        }
        print("星期：" + str);
        print("时：" + shi);
        print("分：" + fen);
    }
    /// <summary>
    /// 调用判断
    /// </summary>
    public void Nonage()
    {
        Weekstr();
        // When play is not allowed, shows the panel with TS visible and DL hidden and freezes
        // time. Otherwise Nonage checks again one second later, so it keeps polling until the
        // allowed hour ends.
        if (IsQuit)
        {
                NonageNode.SetActive(true);
                TS.SetActive(true);
                DL.SetActive(false);
                Time.timeScale = 0;
        }
        else
        {
            Invoke("Nonage", 1);
        }
    }

    public void DengLu()
    {
        NonageNode.SetActive(true);
        TS.SetActive(false);
        DL.SetActive(true);
    }
    public void DengLuBtn()
    {
        NonageNode.SetActive(false);
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Disposes the old activity handle and fetches a new one before calling "SignIn", so s_jo
        // must be non-null here.
        s_jo.Dispose();
        s_jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jc.Dispose();
        Debug.Log("开始调用安卓");
        s_jo.CallStatic("SignIn");
        Debug.Log("==============登录");

    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void Quit() {
        // Restores normal time first, because Nonage may have set timeScale to 0.
        Time.timeScale = 1;
        Application.Quit();
    }

    #endregion
}
