/*
 * Internal contract for components that accept a text message to log.
 */
namespace InfoLib.Loggers
{
    internal interface ILogged
    {
        void Log(string message);
    }
}
