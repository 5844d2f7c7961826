/*
 * Enums for preset strength, numbered in steps of ten, and desktop-or-mobile quality.
 */
using UnityEngine;

namespace BeautifyEffect
{
public enum BEAUTIFY_PRESET { Disabled = 0, Soft = 10, Medium = 20, Strong = 30, Exaggerated = 40, Custom = 999 };
public enum BEAUTIFY_QUALITY { Desktop = 0, Mobile = 1 }
}
