/*
 * Declares two callback delegates: one taking the sending GameObject, one taking nothing.
 */
using UnityEngine;

public delegate void MakeTube(GameObject sender);

public delegate void ReSetBallActive();
