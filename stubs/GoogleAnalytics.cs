// Stand-in for the analytics plug-in: one object whose instance lives for the whole run; each
// logged screen is printed.
using System;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
    public static GoogleAnalytics instance;

    void Awake()
    {
        if (instance)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        gameObject.keepOnLoad = true;
    }

    public void LogScreen(string title) { Console.WriteLine("Analytics: screen " + title); }
}
