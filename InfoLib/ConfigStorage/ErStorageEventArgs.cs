/*
 * Declares an event-argument type that adds nothing to EventArgs.
 */
using System;

namespace InfoLib.ConfigStorage
{
    public class ErStorageEventArgs : EventArgs
    {
    }
}
