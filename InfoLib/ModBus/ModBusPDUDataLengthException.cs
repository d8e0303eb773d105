/*
 * Its message is what ModBusADU.Parse reports for a frame shorter than four bytes.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusPDUDataLengthException : SystemException
    {
        private const string ErrorMessage = "Недопустимая длина поля данных ModBusPDU.";

        public ModBusPDUDataLengthException()
            : base(ErrorMessage)
        {
        }
    }
}
