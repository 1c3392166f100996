using System;

namespace Nova.Control.ColorGamut
{
    /// <summary>What a drag on the chart changed: the target triangle after it, and the primary that moved.</summary>
    public class TargetInfoChangedEventArgs : EventArgs
    {
        public TargetInfoChangedEventArgs(Nova.Correct.ComputeCommon.ColorTriangleObject colorTriangleObjectValue,
            Nova.ColourGamut.LEDColorType beyondColorType)
        {
            ColorTriangleObjectValue = colorTriangleObjectValue;
            BeyondColorType = beyondColorType;
        }

        /// <summary>The target triangle, with the moved vertex at its new place.</summary>
        public Nova.Correct.ComputeCommon.ColorTriangleObject ColorTriangleObjectValue { get; private set; }

        /// <summary>The primary whose vertex was moved (UnKnown when the whole triangle moved).</summary>
        public Nova.ColourGamut.LEDColorType BeyondColorType { get; private set; }
    }
}
