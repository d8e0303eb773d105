/*
 * SystemException with a fixed message saying the frame byte sequence is undefined.
 */
using System;

namespace InfoLib.ModBus
{
    public class ModBusNullFrameException : SystemException
    {
        private const string ErrorMessage = "Последовательность байт сообщения не определена";

        public ModBusNullFrameException()
            : base(ErrorMessage)
        {
        }
    }
}
