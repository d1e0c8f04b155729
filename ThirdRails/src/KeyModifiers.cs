/*
 * Bit flags for hotkey modifiers that combine with OR, so Control|Shift is 6.
 */
using System;

[Flags]
public enum KeyModifiers
{
    None = 0,
    Alt = 1,
    Control = 2,
    Shift = 4,
    Windows = 8,
    NoRepeat = 16384,
}
