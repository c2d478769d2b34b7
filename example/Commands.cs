// The start's typed commands: click, tap, key, point, hold, wait and screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using EngineHost;
using UnityEngine;

/// <summary>
/// Turns one typed line into one action on the host. Any line it can't use prints a single line to
/// output and changes nothing. Click, tap and key step the host once after acting. Point and hold
/// only set the mouse, and wait runs the host for the given seconds.
/// </summary>
public class Commands
{
    readonly TextWriter output;

    public Commands(TextWriter output) { this.output = output; }

    public void Run(string line)
    {
        // The count of 2 keeps everything after the first word together, so "click Play Button"
        // gives the argument "Play Button". A blank line gives no words and returns.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click":
                // An object that has the name but is inactive or off screen counts as missing, and
                // the error names the argument.
                GameObject target = OnScreen(argument);
                if (target == null)
                {
                    output.WriteLine("no " + argument + " is active and on screen");
                    return;
                }
                Host.Click(target);
                Host.Step();
                break;
            case "tap":
                Host.PressMouse();
                Host.Step();
                break;
            case "key":
                // Only these two keys are known, and joystick presses Joystick1Button0.
                if (argument != "space" && argument != "joystick")
                {
                    output.WriteLine("unknown key: " + argument + " (space or joystick)");
                    return;
                }
                Host.PressKey(argument == "space" ? KeyCode.Space : KeyCode.Joystick1Button0);
                Host.Step();
                break;
            case "point":
            case "hold":
                // "none" stands for no object. "point none" rests the mouse over nothing. "hold
                // none" releases without moving the mouse. "hold Play" first rests the mouse on
                // Play and then presses.
                GameObject over = argument == "none" ? null : OnScreen(argument);
                if (over == null && argument != "none")
                {
                    output.WriteLine("no " + argument + " is active and on screen");
                    return;
                }
                if (words[0] == "point" || over != null)
                    Host.RestMouse(over);
                if (words[0] == "hold")
                    Host.HoldMouse(over != null);
                break;
            case "wait":
                // The invariant culture makes "0.5" parse the same in every locale, and Float also
                // accepts a sign and an exponent.
                if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                {
                    output.WriteLine("wait takes seconds: " + argument);
                    return;
                }
                Host.Run(seconds);
                break;
            case "screen":
                Screen();
                break;
            default:
                output.WriteLine("unknown command: " + words[0] + " (click, tap, key, point, hold, wait, screen)");
                break;
        }
    }

    static GameObject OnScreen(string name)
    {
        // When several objects share a name, the first one in Host.Objects order that is on screen
        // wins.
        return Host.Objects().FirstOrDefault(go => go.name == name && Host.OnScreen(go));
    }

    /// <summary>The style3 end menu's ray targets, found by pointing at them.</summary>
    static bool IsMenuTarget(GameObject go)
    {
        // This matches the three boxes Style3Level makes under playAgainMenu. Those have a
        // BoxCollider but no button component.
        return go.GetComponent<BoxCollider>() != null && go.transform.parent != null
            && go.transform.parent.GetComponent<gameEndMenu>() != null;
    }

    /// <summary>The level's name, then the active buttons, score digits and texts on screen.</summary>
    void Screen()
    {
        output.WriteLine("level " + Application.loadedLevelName);
        foreach (GameObject go in Host.Objects().Where(Host.OnScreen))
        {
            // The checks are separate ifs, so one object can print a button, a score and a text
            // line.
            if (go.GetComponent<BWUIButton>() != null || go.GetComponent<S5UIButton>() != null
                || go.GetComponent<S7InputController>() != null || IsMenuTarget(go))
                output.WriteLine("button " + go.name);
            BWScore score = go.GetComponent<BWScore>();
            if (score != null)
            {
                // The digits field is private, so it is read by reflection. Only active digits are
                // joined, which matches BWScore.SetScore hiding the digits a score doesn't need.
                string digits = string.Concat(Scene.Get<BWNum[]>(score, "digits")
                    .Where(d => d.gameObject.activeSelf).Select(d => d.valueOfnum));
                output.WriteLine("score " + go.name + " " + digits);
            }
            TextMesh text = go.GetComponent<TextMesh>();
            if (text != null)
                output.WriteLine("text " + go.name + " " + text.text);
        }
    }
}
