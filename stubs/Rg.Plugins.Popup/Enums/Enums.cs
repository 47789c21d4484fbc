// Stands in for Rg.Plugins.Popup's enums: the sides a popup pads and where its animation moves.
using System;

namespace Rg.Plugins.Popup.Enums
{
    /// <summary>The sides of the screen that get the system padding.</summary>
    [Flags]
    public enum PaddingSide
    {
        All = 15
    }

    /// <summary>The side a popup moves in from or out to.</summary>
    public enum MoveAnimationOptions
    {
        Left,
        Right
    }
}
