using System;

namespace GARVAREN.VM.MetaData
{
    /// <summary>
    /// Metadata reader exceptions
    /// </summary>
    public class MetaDataReaderException : Exception
    {

        /// <summary>
        /// Set only in the constructors, so the error code stays fixed for the life of the
        /// exception.
        /// </summary>
        private MetaDataReaderError error;

        /// <summary>
        /// Creates a new instance of <see cref="MetaDataReaderException"/>
        /// </summary>
        public MetaDataReaderException(MetaDataReaderError err)
        {
            // Without a message, Exception supplies its default message, so callers should read
            // Error to tell failures apart.
            error = err;
        }

        /// <summary>
        /// Creates a new instance of <see cref="MetaDataReaderException"/>
        /// </summary>
        public MetaDataReaderException(MetaDataReaderError err, String message)
            : base(message)
        {
            error = err;
        }

        /// <summary>
        /// Creates a new instance of <see cref="MetaDataReaderException"/>
        /// </summary>
        public MetaDataReaderException(MetaDataReaderError err, String message, Exception inner)
            : base(message, inner)
        {
            error = err;
        }

        /// <summary>
        /// Error
        /// </summary>
        public MetaDataReaderError Error
        {
            // Read-only so handlers can switch on the error kind without parsing Message.
            get { return error; }
        }

    }

}
