using System;

namespace SydeVel.DataAccess
{
    /// <summary>
    /// Represents a struct of default null values for managed data types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public struct DBNulls
    {
        /// <summary>
        /// A null integer.
        /// </summary>
        public static readonly int Int = -1;

        /// <summary>
        /// A null string.
        /// </summary>
        public static readonly string String = " ";

        /// <summary>
        /// A null double.
        /// </summary>
        public static readonly double Double = -1;

        /// <summary>
        /// A null DateTime.
        /// </summary>
        public static readonly DateTime DateTime = DateTime.MinValue;

        /// <summary>
        /// A "null" bool.
        /// </summary>
        public static readonly bool Bool = false;
    }
}
