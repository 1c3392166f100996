/*
 * Event data that carries one AdjustmentTargetAndModeCorrectMode value, set once at construction
 * and read by handlers through a getter-only property.
 */
using System;

namespace BriraRia.Cabinet
{
    public class CorrectModeChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor and never changed afterwards, so every handler reads
        /// the same value.
        /// </summary>
        private AdjustmentTargetAndModeCorrectMode _adjustmentTargetAndModeCorrectMode;
        public AdjustmentTargetAndModeCorrectMode AdjustmentTargetAndModeCorrectMode
        {
            get { return _adjustmentTargetAndModeCorrectMode; }
        }

        public CorrectModeChangeEventArgs(AdjustmentTargetAndModeCorrectMode adjustmentTargetAndModeCorrectMode)
        {
            _adjustmentTargetAndModeCorrectMode = adjustmentTargetAndModeCorrectMode;
        }
    }
}
