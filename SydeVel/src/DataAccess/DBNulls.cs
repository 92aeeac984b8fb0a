/*
 * Fixed sentinel values that stand for a database null, by type: -1 for int and double, a single
 * space for string, DateTime.MinValue for dates, and false for bool.
 */
using System;
using System.Runtime.InteropServices;

namespace SydeVel.DataAccess
{
		#region "Standard Database Defaults"


		#region DBNulls
		[ComVisible(false),StructLayout(LayoutKind.Sequential)]
    public struct DBNulls
		{

			public static readonly int Int= -1;

			public static readonly string String= " ";

			public static readonly double Double= -1;

			public static readonly System.DateTime DateTime = System.DateTime.MinValue;

			public static readonly bool Bool=false;
		}
		#endregion





		#endregion
    }
