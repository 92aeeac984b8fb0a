using System;
namespace SydeVel.Utilities
{
	/// <summary>
	/// Summary description for SequentialGuid
	/// </summary>
	public class SequentialGuid
	{
		#region Class Variables
		private Guid _CurrentGuid;
		#endregion

		#region Class Properties
		public Guid CurrentGuid
		{
			get { return _CurrentGuid; }
		}
		#endregion

		#region Constructor
		public SequentialGuid()
		{
			_CurrentGuid = Guid.NewGuid();
		}

		public SequentialGuid(Guid previousGuid)
		{
			_CurrentGuid = previousGuid;
		}
		#endregion

		#region Class Operators
		public static SequentialGuid operator ++(SequentialGuid sequentialGuid)
		{
			byte[] guidBytes = sequentialGuid._CurrentGuid.ToByteArray();
			// Adds 1 starting at the byte that sorts last and carries into the next one on
			// wraparound. If all 16 bytes overflow, the value wraps to all zeros.
			for (int b = 0; b < 16; b++)
			{
				int i = SqlOrderMap[b];
				//This is the last byte of the array...
				//increment and stop
				guidBytes[i]++;
				//If we get a 0, this byte overflowed so we need to increment
				//the next byte else break from the loop
				if (guidBytes[i] != 0)
				{
					break;
				}
			}

			sequentialGuid._CurrentGuid = new Guid(guidBytes);
			return sequentialGuid;
		}
		#endregion

		#region Static Properties
		private static int[] _SqlOrderMap = null;
		/// <summary>
		/// The byte indexes in ascending sort significance: the last six bytes weigh most in SQL
		/// Server's ordering, and the first eight are stored little-endian.
		/// </summary>
		private static int[] SqlOrderMap
		{
			get
			{
				if (_SqlOrderMap == null)
				{
					_SqlOrderMap = new int[] { 3, 2, 1, 0, 5, 4, 7, 6, 9, 8, 15, 14, 13, 12, 11, 10 };
				}
				return _SqlOrderMap;
			}
		}
		#endregion
	}
}
