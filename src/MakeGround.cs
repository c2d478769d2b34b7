/*
 * Declares a callback delegate that receives the sending GameObject and returns nothing.
 */
using UnityEngine;


public delegate void MakeGround(GameObject sender);
