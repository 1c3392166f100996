/*
 * Declares a callback taking a high and low float, and a struct wrapping one untyped object.
 */
using System;

namespace Nova.CabinetDatabaseManager
{
    public delegate void setTextValue(float _high, float _low);
    public struct MessageParam
    {
        public Object SendInfo;
    }
}
