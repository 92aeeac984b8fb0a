/*
 * Serializable exception that carries only a message and derives from ApplicationException.
 */
using System;

namespace SydeVel.Security
{
    [Serializable]
    public class DataLayerException : ApplicationException
    {
        public DataLayerException(string ErrorMessage)
            :base(ErrorMessage)
        {
        }
    }
}
