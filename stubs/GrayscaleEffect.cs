// Stand-in for the grayscale image effect, a renderer's part: nothing is drawn, so it is empty.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour { }
