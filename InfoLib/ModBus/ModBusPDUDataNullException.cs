/*
 * SystemException with a fixed message saying the PDU data field reference is undefined.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusPDUDataNullException : SystemException
    {
        private const string ErrorMessage = "Неопределенная ссылка на поле данных ModBusPDU.";

        public ModBusPDUDataNullException()
            : base(ErrorMessage)
        {
        }
    }
}
