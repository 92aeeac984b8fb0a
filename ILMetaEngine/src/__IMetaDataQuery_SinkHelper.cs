/*
 * Receives COM event callbacks for one subscription and passes each one to the .NET delegate
 * stored on it. The event provider creates it, sets its cookie and one delegate, and keeps it in
 * its list.
 */
namespace ILMetaEngine
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __IMetaDataQuery_SinkHelper : __IMetaDataQuery
    {
        public __IMetaDataQuery_SQLProgressPercentEventHandler m_SQLProgressPercentDelegate;
        public __IMetaDataQuery_EngineRaiseErrorEventHandler m_EngineRaiseErrorDelegate;
        /// <summary>
        /// This is the cookie from Advise, and it stays 0 until the provider sets it.
        /// </summary>
        public int m_dwCookie;

        public void SQLProgressPercent(short percent)
        {
            // The delegate is copied to a local so the null check and the call see the same value.
            // A helper made for the other event has this delegate null and does nothing.
            __IMetaDataQuery_SQLProgressPercentEventHandler Delegate = this.m_SQLProgressPercentDelegate;
            if (null != Delegate)
            {
                Delegate(percent);
            }
        }

        public void EngineRaiseError(string description, int number, string source)
        {
            __IMetaDataQuery_EngineRaiseErrorEventHandler Delegate = this.m_EngineRaiseErrorDelegate;
            if (null != Delegate)
            {
                Delegate(description, number, source);
            }
        }

        internal __IMetaDataQuery_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SQLProgressPercentDelegate = null;
            this.m_EngineRaiseErrorDelegate = null;
        }
    }
}
