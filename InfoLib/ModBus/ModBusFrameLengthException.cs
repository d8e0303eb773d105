/*
 * SystemException with a fixed message saying the frame byte sequence has an invalid length.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusFrameLengthException : SystemException
    {
        private const string ErrorMessage = "Последовательность байт сообщения имеет недопустимую длину";

        public ModBusFrameLengthException() : base(ErrorMessage)
        {
        }
    }
}
