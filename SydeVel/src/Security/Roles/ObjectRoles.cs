/*
 * Plain holder of four per-object switches (modify, create, delete and deny-all) with no logic.
 * All of them start false because the constructor sets nothing, and they are independent, so
 * setting DenyAll leaves the other three as they were.
 */
namespace SydeVel.Security.Roles
{
	/// <summary>
	/// Summary description for ObjectRoles.
	/// </summary>
	public class ObjectRoles
	{
		private bool _Modify;
		private bool _Create;
		private bool _Delete;
		private bool _DenyAll;
		/// <summary>
		/// set/gets object modfiy
		/// </summary>
		public bool Modify 
		{
			set{_Modify=value;}
			get{return _Modify;}
		}
		/// <summary>
		/// object deny all rights
		/// </summary>
		public bool DenyAll 
		{
			set{_DenyAll=value;}
			get{return _DenyAll;}
		}

		/// <summary>
		/// set/ get can create an object
		/// </summary>
		public bool Create 
		{
			set{_Create=value;}
			get{return _Create;}
		}

		/// <summary>
		/// set/gets Delete an object
		/// </summary>
		public bool Delete 
		{
			set{_Delete=value;}
			get{return _Delete;}
		}

		/// <summary>
		/// constructor
		/// </summary>
		public ObjectRoles()
		{
		}

	}
}
