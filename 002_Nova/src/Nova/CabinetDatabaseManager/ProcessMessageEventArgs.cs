/*
 * Carries a success flag and a text message with an event.
 */
using System;

namespace Nova.CabinetDatabaseManager
{
    public class ProcessMessageEventArgs:EventArgs
    {
       
       public bool IsSucess { get; set; }
       public String Content { get; set; }
    }
}
