using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace SydeVel.DataAccess
{
    /// <summary>
    /// Exceptions of this type are thrown from the SydeVel API
    /// </summary>
    /// <remarks>
    /// API details
    /// </remarks>
    [ComVisible(false)]
    public class DataAccessException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Class constructor - creates a new instance of the DataAccessException class
        /// </summary>
        /// <remarks>
        /// An overloaded method of similar name accepting parameters is also available
        /// </remarks>
        public DataAccessException() : base() { }

        /// <summary>
        /// Exceptions of this type are thrown from the API
        /// </summary>
        /// <remarks>
        /// API details
        /// </remarks>
        /// <param name="message">A message string to be included with the exception</param>
        public DataAccessException(string message) : base(message) { }

        /// <summary>
        /// Exceptions of this type are thrown from the API
        /// </summary>
        /// <remarks>
        /// API details
        /// </remarks>
        /// <param name="message">A message string to be included with the exception</param>
        /// <param name="inner">A (nested) Exception object which caused this DataAccessException to be raised directly or indirectly</param>
        public DataAccessException(string message, Exception inner) : base(message, inner) { }
        #endregion

    }
    /// <summary>
    /// Exception Class for the ConnectionPool class
    /// </summary>
    [ComVisible(false)]
    public class ConnectionPoolException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Class constructor - creates a new instance of the ConnectionPoolException class
        /// </summary>
        /// <remarks>
        /// An overloaded method of similar name accepting parameters is also available
        /// </remarks>
        public ConnectionPoolException() : base() { }

        /// <summary>
        /// Exceptions of this type are thrown from the API
        /// </summary>
        /// <remarks>
        /// API details
        /// </remarks>
        /// <param name="message">A message string to be included with the exception</param>
        public ConnectionPoolException(string message) : base(message) { }

        /// <summary>
        /// Exceptions of this type are thrown from the API
        /// </summary>
        /// <remarks>
        /// API details
        /// </remarks>
        /// <param name="message">A message string to be included with the exception</param>
        /// <param name="inner">A (nested) Exception object which caused this ConnectionPoolException to be raised directly or indirectly</param>
        public ConnectionPoolException(string message, Exception inner) : base(message, inner) { }
        #endregion

    }

}
