// The host's side of the engine stand-in, for the start and the tests: level builders, frames,
// input, prefabs, and what is on the main camera's view.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EngineHost
{
    public static class Host
    {
        public const float FrameTime = 1f / 60f;

        public static void Register(string level, Action build) { Engine.builders[level] = build; }

        /// <summary>Loads a level now, as the end of a frame would.</summary>
        public static void Load(string level) { Engine.Load(level); }

        public static void Step() { Engine.Step(FrameTime); }

        /// <summary>Runs 60 frames a second for that long.</summary>
        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0; frames--)
                Step();
        }

        /// <summary>The mouse button goes down in the next frame.</summary>
        public static void PressMouse() { Input.mouseDown = true; }

        /// <summary>The mouse button goes down in the next frame and stays down, or is let go.</summary>
        public static void HoldMouse(bool held)
        {
            Input.mouseDown = held && !Input.mouseHeld;
            Input.mouseHeld = held;
        }

        public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }

        /// <summary>The object gets OnMouseDown in the next frame.</summary>
        public static void Click(GameObject target) { Input.clicked.Add(target); }

        /// <summary>The mouse rests over the object, or over nothing for null.</summary>
        public static void RestMouse(GameObject target)
        {
            Camera camera = Camera.main;
            if (target == null || camera == null)
            {
                Input.mousePosition = new Vector3(-1e6f, -1e6f, 0);
                return;
            }
            Vector3 offset = target.transform.position - camera.transform.position;
            Input.mousePosition = new Vector3((offset.x / camera.halfWidth + 1f) / 2f * Camera.ScreenWidth,
                (offset.y / camera.orthographicSize + 1f) / 2f * Camera.ScreenHeight, 0);
        }

        /// <summary>A prefab is not in the level and gets no messages; Instantiate clones it into the level.</summary>
        public static void MarkPrefab(GameObject original) { Engine.MarkPrefab(original); }

        public static bool Online { set { Application.online = value; } }

        public static void Seed(int seed) { UnityEngine.Random.generator = new System.Random(seed); }

        /// <summary>The level's active objects, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects()
        {
            foreach (GameObject go in Engine.scene.ToArray())
                if (go.activeInHierarchy)
                    yield return go;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Objects())
                if (go.name == name)
                    return go;
            return null;
        }

        /// <summary>Whether the object's position is within the main camera's view.</summary>
        public static bool OnScreen(GameObject go)
        {
            Camera camera = Camera.main;
            if (camera == null)
                return false;
            Vector3 offset = go.transform.position - camera.transform.position;
            return Math.Abs(offset.x) <= camera.halfWidth && Math.Abs(offset.y) <= camera.orthographicSize;
        }

        /// <summary>A new run: no objects, levels, saved values or sign-in, and time at 0.</summary>
        public static void Reset()
        {
            Engine.Reset();
            PlayGameServices.Reset();
        }
    }
}
