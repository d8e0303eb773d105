/*
 * Its message is what ModBusADU.Parse reports when a frame's CRC trailer does not match.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusCheckSumException : SystemException
    {
        private const string ErrorMessage = "Ошибка в контрольной сумме";

        public ModBusCheckSumException()
            : base(ErrorMessage)
        {
        }
    }
}
