using System;

namespace SydeVel.Utilities
{
    /// <summary>
    /// Defines a class that can create and convert Guids into sequential guids to be used as primary keys into SQL Server Databases
    /// </summary>
    public class SequentialGuid
    {
        #region Member Fields

        private Guid _CurrentGuid;
        private static int[] _SqlOrderMap;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the current Guid for the instance.
        /// </summary>
        public Guid CurrentGuid
        {
            get { return _CurrentGuid; }
        }
        #endregion

        /// <summary>
        /// Constructs a new instance and generates a new Guid to start the sequence.
        /// </summary>
        public SequentialGuid()
        {
            _CurrentGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Constructs a new instance based on the specified Guid.
        /// </summary>
        /// <param name="previousGuid">The vaule to use as the starting point.</param>
        public SequentialGuid(Guid previousGuid)
        {
            _CurrentGuid = previousGuid;
        }

        /// <summary>
        /// Increments the Guid.
        /// </summary>
        /// <param name="sequentialGuid">A <see cref="SequentialGuid"/> instance.</param>
        /// <returns>The <see cref="SequentialGuid"/> instance.</returns>
        public static SequentialGuid operator ++(SequentialGuid sequentialGuid)
        {
            // ToByteArray gives the .NET byte layout, which differs from the order SQL Server uses
            // to sort uniqueidentifier values.
            byte[] guidBytes = sequentialGuid._CurrentGuid.ToByteArray();

            // Adds one starting at the byte SQL Server compares last. A carry moves on only while
            // a byte wraps from 255 to 0. If all 16 bytes wrap, the value becomes all zeros.
            for (int i = 0; i < 16; i++)
            {
                int currentSqlOrderIndex = SqlOrderMap[i];
                guidBytes[currentSqlOrderIndex]++;
                if (guidBytes[currentSqlOrderIndex] != 0)
                {
                    break;
                }
            }
            // Mutates the operand itself and returns the same instance, so the prefix and postfix
            // forms both change the original.
            sequentialGuid._CurrentGuid = new Guid(guidBytes);
            return sequentialGuid;
        }

        /// <summary>
        /// Sets the byte order mapping for sequential Guids in Microsoft SQL Server.
        /// </summary>
        private static int[] SqlOrderMap
        {
            get
            {
                if (_SqlOrderMap == null)
                {
                    // Lists .NET byte indexes from least to most significant in SQL Server sort
                    // order, so the six bytes at indexes 10 to 15 are incremented first.
                    _SqlOrderMap = new int[] { 3, 2, 1, 0, 5, 4, 7, 6, 9, 8, 15, 14, 13, 12, 11, 10 };
                }
                return _SqlOrderMap;
            }
        }
    }
}
