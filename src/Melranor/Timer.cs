/*
 * Keeps daily usage counters in PlayerPrefs, keyed by DateTime.Now's long date string, whose
 * format depends on the device culture. Reading LoginEvryDayCounter bumps today's count and
 * returns true while the count is below MaxCount. It also appends each new day string to the
 * '/'-separated "AllDay" list, which ResetAll walks to clear every recorded day.
 * EvryDayReLifeCounter works the same way under a "ReLife"-suffixed key with a fixed limit of 10,
 * and those keys are not added to AllDay. Reading either property changes stored state.
 */
using UnityEngine;
using System;

namespace Melranor
{
    /// <summary>
    /// 特征：为疑难问题提供本地可复用的接口
    /// </summary>
    public static class Timer
    {
        /// <summary>
        /// Daily cap for LoginEvryDayCounter. With 10, the first ten reads of a day return true and
        /// the eleventh returns false.
        /// </summary>
        public static int MaxCount = 10;
        /// <summary>
        /// 次数校验：查询当天某项功能被使用得次数                                                      
        /// </summary>
        public static bool LoginEvryDayCounter
        {
            get {
                Debug.LogError(PlayerPrefs.GetInt(DateTime.Now.ToLongDateString()));
                // The Contains check keeps a day from being appended twice to AllDay.
                if (!PlayerPrefs.GetString("AllDay").Contains(DateTime.Now.ToLongDateString()))
                {
                    PlayerPrefs.SetString("AllDay", PlayerPrefs.GetString("AllDay") + '/'+ DateTime.Now.ToLongDateString());
                }
                if (PlayerPrefs.GetInt(DateTime.Now.ToLongDateString() ) < MaxCount)
                {
                    int current = PlayerPrefs.GetInt(DateTime.Now.ToLongDateString());
                    PlayerPrefs.SetInt(DateTime.Now.ToLongDateString(), current + 1);
                    Debug.LogError("真");
                    return true;
                }
                Debug.LogError("假");
                return false;
            }
        }
        /// <summary>
        /// Each read while under 10 uses up one of the day's ten allowed uses. ResetToday and
        /// ResetAll do not clear these keys.
        /// </summary>
        public static bool EvryDayReLifeCounter
        {
            get
            {
                Debug.LogError(PlayerPrefs.GetInt(DateTime.Now.ToLongDateString()+ "ReLife"));

                if (PlayerPrefs.GetInt(DateTime.Now.ToLongDateString() + "ReLife") < 10)
                {
                    int current = PlayerPrefs.GetInt(DateTime.Now.ToLongDateString()+"ReLife");
                    PlayerPrefs.SetInt(DateTime.Now.ToLongDateString() + "ReLife", current + 1);
                    Debug.LogError("真");
                    return true;
                }
                Debug.LogError("假");
                return false;
            }
        }
        /// <summary>
        ///  清零重置
        /// </summary>
        /// <param name="count"></param>
        public static void ResetToday(int count = 0)
        {
            PlayerPrefs.SetInt(DateTime.Now.ToLongDateString(), count);
        }
        public static void ResetAll(int count = 0)
        {
            // Sets every day listed in AllDay to count, including past days.
            string[] allDay = PlayerPrefs.GetString("AllDay").Split('/');
            for (int i = 0; i < allDay.Length; i++)
            {
                PlayerPrefs.SetInt(allDay[i], count);
            }
        }

        /// <summary>
        /// Raw access to today's count with no cap check. The setter can push the count past
        /// MaxCount or below zero.
        /// </summary>
        public static int TodayCount
        {
            get { return PlayerPrefs.GetInt(DateTime.Now.ToLongDateString()); }
            set { PlayerPrefs.SetInt(DateTime.Now.ToLongDateString(), value); }
        }
    }
}
