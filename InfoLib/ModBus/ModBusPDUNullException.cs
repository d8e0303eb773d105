/*
 * Its message is what ModBusADU.Parse reports when the frame bytes are null.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusPDUNullException : SystemException
    {
        private const string ErrorMessage = "Неопределенная ссылка на ModBusPDU.";

        public ModBusPDUNullException()
            : base(ErrorMessage)
        {
        }
    }
}
