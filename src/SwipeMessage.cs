/*
 * Holds the single swipe message identifier; naming object as the base class adds nothing.
 */
using UnityEngine;

public class SwipeMessage : object
{
    public const string SWIPE = "SWIPE";
}
