/*
 * Result types for storage checks and XML output. StorageStatus pairs an error flag with a
 * message, and StorageSuccess and StorageFailure fix that flag to false or true. StorageXResult
 * carries an XDocument together with its own error flag and message.
 */
using InfoLib.ModBus;
using InfoLib.Properties;
using System;
using System.Xml.Linq;

namespace InfoLib.ConfigStorage
{
    public class StorageStatus
    {
        public Boolean Error
        {
            get;
            private set;
        }

        public String Message
        {
            get;
            private set;
        }

        public StorageStatus(Boolean error, String message)
        {
            this.Error = error;
            this.Message = message;
        }
    }

    public class StorageSuccess : StorageStatus
    {
        /// <summary>
        /// A success always carries an empty message.
        /// </summary>
        public StorageSuccess()
            : base(false, string.Empty)
        {
        }
    }
    
    public class StorageFailure : StorageStatus
    {
        public StorageFailure(string message)
            : base(true, message)
        {
        }
    }

    public class StorageXResult
    {
        public bool Error
        {
            get;
            set;
        }

        public XDocument XDocument
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }
    }
}
