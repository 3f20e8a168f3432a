/*
 * Keeps two daily counters in PlayerPrefs, under "HeiBao" and "GCHL", and each call increments one
 * and returns its new value. A flag stored under today's date string marks the day as seen. When
 * that flag is unset, the counter is reset to zero first, so the first call of a day returns 1.
 * Both methods share the same date flag, so only the first of them called on a new day resets its
 * counter.
 */
using UnityEngine;
using System;

public static class CustomTest
{
    public static int AddCountByTody()
    {
        int count = PlayerPrefs.GetInt(DateTime.Today.ToString());
        if (count == 0)
        {
            // 当前检测日期，无记录在本地，代表了明日0点
            PlayerPrefs.SetInt(DateTime.Today.ToString(), 1);
            // 重置检测次数
            PlayerPrefs.SetInt("HeiBao", 0);
        }
        PlayerPrefs.SetInt("HeiBao", PlayerPrefs.GetInt("HeiBao") + 1);
        count = PlayerPrefs.GetInt("HeiBao");
        Debug.LogWarning(count);
        return count;
    }
	public static int AddCountByTodyGCHL()
    {
        int count = PlayerPrefs.GetInt(DateTime.Today.ToString());
        if (count == 0)
        {
            // 当前检测日期，无记录在本地，代表了明日0点
            PlayerPrefs.SetInt(DateTime.Today.ToString(), 1);
            // 重置检测次数
            PlayerPrefs.SetInt("GCHL", 0);
        }
        PlayerPrefs.SetInt("GCHL", PlayerPrefs.GetInt("GCHL") + 1);
        count = PlayerPrefs.GetInt("GCHL");
        Debug.LogWarning(count);
        return count;
    }

    }
