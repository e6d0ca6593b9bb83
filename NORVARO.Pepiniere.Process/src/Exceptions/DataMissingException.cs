/*
 * Defines an internal exception for missing data, carrying the usual constructor set (empty,
 * message, message with inner exception) plus the serialization one.
 */
using System;
using System.Runtime.Serialization;

namespace NORVARO.Pepiniere.Process
{
#pragma warning disable RCS1194 // Implement exception constructors.
    [Serializable]
    internal class DataMissingException : Exception
    {
        public DataMissingException()
        {
        }

        public DataMissingException(string message) : base(message)
        {
        }

        public DataMissingException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, matching the Serializable attribute on the
        /// class.
        /// </summary>
        protected DataMissingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
#pragma warning restore RCS1194 // Implement exception constructors.
}
