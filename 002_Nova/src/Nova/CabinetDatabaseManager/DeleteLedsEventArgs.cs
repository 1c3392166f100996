/*
 * Event arguments that carry the list of ResultPoint objects given to the constructor; the list is
 * held by reference, so handlers share it.
 */
using System;
using System.Collections.Generic;

namespace Nova.CabinetDatabaseManager
{
    public class DeleteLedsEventArgs : System.EventArgs
    {
        private List<ResultPoint> _delResultPoint;

        public DeleteLedsEventArgs(List<ResultPoint> delResultPoint)
        {
            _delResultPoint = delResultPoint;
        }

        public List<ResultPoint> DelResultPoint { get { return _delResultPoint; } set { _delResultPoint = value; } }
    }
}
