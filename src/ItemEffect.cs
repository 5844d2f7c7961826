/*
 * Display choices for an item: pulsing, fading, or no effect.
 */
using UnityEngine;

public enum ItemEffect { Pulsing, Fade, None}
