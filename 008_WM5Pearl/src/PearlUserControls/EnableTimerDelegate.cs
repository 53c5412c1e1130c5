/*
 * Declares a void delegate that takes one Boolean argument named enabled.
 */
using System;

namespace WM5Pearl.PearlUserControls {
    public delegate void EnableTimerDelegate(Boolean enabled);
}
