/*
 * Thrown by ModBusPDU.ParseResponse when the PDU byte array is empty or 255 bytes or longer.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusPDUBasicDataLengthException : SystemException
    {
        private const string ErrorMessage = "Недопустимая длина исходных данных ModBusPDU.";

        public ModBusPDUBasicDataLengthException()
            : base(ErrorMessage)
        {
        }
    }
}
