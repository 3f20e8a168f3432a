using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new launch of the game: the scripts' static fields as at launch, an empty engine, empty
// PlayerPrefs; then the example's scene, with the channel switches the Android side will answer.
public abstract class SceneTest
{
    static readonly (FieldInfo field, object value)[] launch = typeof(UIData).Assembly.GetTypes()
        .Where(type => !type.ContainsGenericParameters)
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null))).ToArray();
    readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        foreach (var (field, value) in launch) field.SetValue(null, value);
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
    }

    protected static void Start(int adSwitch = 0, int darkSwitch = 0)
    {
        Environment.SetEnvironmentVariable("AD_SWITCH", adSwitch.ToString());
        Environment.SetEnvironmentVariable("DARK_SWITCH", darkSwitch.ToString());
        GameScene.Load();
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name).activeSelf;
    }

    protected static void Show(string name, bool value = true)
    {
        GameObject.Find(name).SetActive(value);
    }

    protected static void Send(string name, string methodName, object value = null)
    {
        GameObject.Find(name).SendMessage(methodName, value);
    }

    protected static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
    }

    // What the scripts and the stand-ins printed since the last call.
    protected string Printed()
    {
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }
}
