// What a scene file holds, made in code: objects, their components, and serialized fields set by name.
using System;
using System.Reflection;
using EngineHost;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// DeclaredOnly limits each lookup to one type, so Field walks the base types itself. This
    /// finds private fields declared in base classes.
    /// </summary>
    const BindingFlags AnyField = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    static FieldInfo Field(object target, string name)
    {
        // The search starts at the runtime type, so when a derived and a base class share a field
        // name, the derived one wins.
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, AnyField);
            if (field != null)
                return field;
        }
        // A misspelled name throws, which stops building the level instead of being skipped.
        throw new ArgumentException(target.GetType().Name + " has no field " + name);
    }

    /// <summary>Sets serialized fields by name: pairs of a name and a value.</summary>
    public static T Set<T>(T target, params object[] namesAndValues)
    {
        // An empty array sets nothing and returns the target. With an odd count, the last name has
        // no value and indexing it throws.
        for (int i = 0; i < namesAndValues.Length; i += 2)
            Field(target, (string)namesAndValues[i]).SetValue(target, namesAndValues[i + 1]);
        return target;
    }

    /// <summary>
    /// The cast throws if the field holds another type.
    /// </summary>
    public static T Get<T>(object target, string name) { return (T)Field(target, name).GetValue(target); }

    public static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        // The parent is set before localPosition, so x, y and z are relative to the parent, or to
        // the world when the parent is null.
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static T Add<T>(GameObject go, params object[] namesAndValues) where T : Component, new()
    {
        // Fields are set right after AddComponent, and the component is returned for wiring into
        // other fields.
        return Set(go.AddComponent<T>(), namesAndValues);
    }

    public static GameObject Camera(float x, float y, float size)
    {
        GameObject go = Make("Main Camera", null, x, y, -10);
        // The camera is tagged MainCamera.
        go.tag = "MainCamera";
        Add<Camera>(go, "orthographicSize", size);
        return go;
    }

    /// <summary>
    /// Each call adds a new AudioSource with its own new clip.
    /// </summary>
    public static AudioSource Sound(GameObject go) { return Add<AudioSource>(go, "clip", new AudioClip()); }

    public static BoxCollider2D Box2D(GameObject go, float width, float height, bool trigger = false)
    {
        return Add<BoxCollider2D>(go, "size", new Vector2(width, height), "isTrigger", trigger);
    }

    public static BoxCollider Box(GameObject go, float width, float height, bool trigger = false)
    {
        // The 3D box has a depth of 1.
        return Add<BoxCollider>(go, "size", new Vector3(width, height, 1), "isTrigger", trigger);
    }

    /// <summary>A button named after the message it sends to the controller.</summary>
    public static BWUIButton Button(string message, GameObject controller, Transform parent, float x, float y)
    {
        // The object's name and the message it sends are the same string.
        return Add<BWUIButton>(Make(message, parent, x, y), "controller", controller, "methodeInvoke", message);
    }

    /// <summary>A score of bitmap digits, leftmost first; each digit shows one of ten sprites.</summary>
    public static BWScore Score(string name, Transform parent, float x, float y, int length = 4)
    {
        GameObject go = Make(name, parent, x, y);
        BWNum[] digits = new BWNum[length];
        for (int i = 0; i < length; i++)
        {
            // Digits are 0.5 apart with Digit0 leftmost at x 0, so a length of 3 puts digits at 0,
            // 0.5 and 1. Each digit has ten sprite children named "0" to "9".
            GameObject digit = Make("Digit" + i, go.transform, i * 0.5f, 0);
            SpriteRenderer[] sprites = new SpriteRenderer[10];
            for (int n = 0; n < 10; n++)
                sprites[n] = Add<SpriteRenderer>(Make(n.ToString(), digit.transform));
            digits[i] = Add<BWNum>(digit, "characters", sprites);
        }
        // The screen command reads this digits field back through Get.
        return Add<BWScore>(go, "digits", digits);
    }

    public static GameObject Prefab(GameObject go)
    {
        // Returns the same object, so the call can wrap Make or feed an assignment.
        Host.MarkPrefab(go);
        return go;
    }
}
