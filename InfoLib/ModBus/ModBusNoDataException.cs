/*
 * SystemException with a fixed message saying that no data was received.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusNoDataException : SystemException
    {
        private const string ErrorMessage = "Данные не получены";

        public ModBusNoDataException()
            : base(ErrorMessage)
        {
        }
    }
}
