using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh stand-in, DataCentre's initial values, an empty progress folder
/// of its own, and the AdManager that the first scene keeps for every later one. The helpers
/// build scene objects as a scene load does: fields set first, scripts woken after.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "BirdHuntingTests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Reset(dataPath);
        Restart();
        GameMaster.isFiring = GameMaster.isZooming = GameMaster.isReloading = false;
        Add<AdManager>();
    }

    public void Dispose()
    {
        if (Directory.Exists(dataPath))
        {
            Directory.Delete(dataPath, true);
        }
    }

    // DataCentre's initial values, taken before any test runs. Invoking its type initializer
    // again does not run it again on .NET, so they are copied back instead.
    private static readonly FieldInfo[] statics = typeof(DataCentre).GetFields(BindingFlags.Public | BindingFlags.Static);
    private static readonly object[] initial = Array.ConvertAll(statics, f => Copy(f.GetValue(null)));

    private static object Copy(object value)
    {
        return value is Array array ? array.Clone() : value;
    }

    // DataCentre as a new start of the program has it.
    protected static void Restart()
    {
        for (int i = 0; i < statics.Length; i++)
        {
            statics[i].SetValue(null, Copy(initial[i]));
        }
    }

    protected static GameObject Obj(string name = "object", GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform);
        }
        return go;
    }

    protected static GameObject[] Objs(int count, bool active = true)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = Obj("object" + i);
            objects[i].SetActive(active);
        }
        return objects;
    }

    protected static T Add<T>(GameObject parent = null) where T : Component
    {
        return Obj(typeof(T).Name, parent).AddComponent<T>();
    }

    // An object carrying T, its empty GameObject and Text fields filled, then wire's own wiring.
    protected static T Build<T>(Action<T> wire = null, bool active = true) where T : Component
    {
        T script = null;
        Host.Build(() =>
        {
            script = Add<T>();
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(script) == null && (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Text)))
                {
                    Text text = Obj(f.Name).AddComponent<Text>();
                    f.SetValue(script, f.FieldType == typeof(Text) ? text : text.gameObject);
                }
            }
            wire?.Invoke(script);
            script.gameObject.SetActive(active);
        });
        return script;
    }

    // A closed menu screen.
    protected static T Menu<T>(Action<T> wire = null) where T : Component
    {
        return Build(wire, false);
    }

    protected static EnhanceScrollViewHorizontal Carousel(int count, Action<MyUGUIEnhanceItemHorizontal> setUp, GameObject parent = null)
    {
        EnhanceScrollViewHorizontal view = Add<EnhanceScrollViewHorizontal>(parent);
        view.items = new EnhanceItemHorizontal[count];
        for (int i = 0; i < count; i++)
        {
            MyUGUIEnhanceItemHorizontal item = Add<MyUGUIEnhanceItemHorizontal>(view.gameObject);
            item.gameObject.AddComponent<RawImage>();
            item.gameObject.AddComponent<Button>();
            item.buttonId = i;
            setUp(item);
            view.items[i] = item;
        }
        return view;
    }

    // White and clickable: shown as unlocked.
    protected static bool Lit(EnhanceItemHorizontal item)
    {
        return item.GetComponent<RawImage>().color.Equals(Color.white) && item.GetComponent<Button>().enabled;
    }

    protected static void AssertLoads(string scene)
    {
        Host.Frame();
        Assert.Equal(scene, Application.loadedLevelName);
    }

    // The level table of a bird (1 to 7) in an area (1 to 3).
    protected static bool[] Levels(int env, int bird)
    {
        string[] birds = { "Crow", "Duck", "Eagle", "Pigeon", "Seagul", "Owl", "Sparrow" };
        return (bool[])typeof(DataCentre).GetField("Unlock" + birds[bird - 1] + "Bird_Environment0" + env).GetValue(null);
    }

    protected static void SetBird(int env, int bird)
    {
        DataCentre.EnvID = env;
        DataCentre.BirdID_Env01 = DataCentre.BirdID_Env02 = DataCentre.BirdID_Env03 = bird;
    }
}
