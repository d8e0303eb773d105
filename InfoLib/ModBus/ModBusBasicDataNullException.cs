/*
 * Thrown by ModBusPDU.ParseResponse when the PDU bytes it receives are null.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusBasicDataNullException : SystemException
    {
        private const string ErrorMessage = "Неопределенная ссылка на исходные данные ModBusPDU.";

        public ModBusBasicDataNullException()
            : base(ErrorMessage)
        {
        }
    }
}
