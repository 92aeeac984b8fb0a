/*
 * Loads a type from an assembly file into a separate, shadow-copied application domain, so the
 * file can be released by unloading that domain. The constructor derives the names and creates the
 * domain. LoadAssembly instantiates the type there, keeps the remote handle in ObjectRef and
 * records any failure in ErrorMessage, while GetData and SetData pass named values into the
 * domain. UnloadAssembly drops the handle and unloads the domain, after which LoadAssembly or
 * SetData builds a new one.
 */
using System;
using System.Runtime.Remoting;
using SydeVel.MetaModel;

namespace SydeVel.ScanEngine
{
    public class AssemblyHost 
    {
        private AppDomain mLocalAppDomain;

        private string mAppDomainName;
        private string mAssemblyFile;
        private string mTypeName;
        private string mSchadowCopySourceDir;
        private string mShadowCopyCacheDir;
        private string mErrorMessage;
        private ObjectHandle mObjectRef;

        public string AssemblyFile
        {
            get
            {
                return mAssemblyFile;
            }
        }
        public string ErrorMessage
        {
            get
            {
                return mErrorMessage;
            }
        }
        public ObjectHandle ObjectRef
        {
            get
            {
                return mObjectRef;
            }
            set
            {
                mObjectRef = value;
            }
        }

        public AssemblyHost(string assemblyFile, string typeName,
          string shadowCopyCacheDir)
        {
            mAssemblyFile = assemblyFile;
            mTypeName = typeName;

            // Keeps only the assembly's immediate folder name; for example, plugins/scan/a.dll
            // gives scan.
            mSchadowCopySourceDir =
              System.IO.Path.GetFileName(
              System.IO.Path.GetDirectoryName(assemblyFile));
            mShadowCopyCacheDir = shadowCopyCacheDir;

            // Appends the hex hash of a new GUID so that each host gets its own domain name, for
            // example scan1a2b3c4d.
            mAppDomainName = mSchadowCopySourceDir + Guid.NewGuid().ToString().
              GetHashCode().ToString("x");

            InitAppDomain();
        }

        private void InitAppDomain()
        {
            AppDomainSetup appDomainSetup = new AppDomainSetup();
            appDomainSetup.ApplicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // With ShadowCopyFiles on, copies go under CachePath combined with ApplicationName, so
            // the cache directory argument acts as a subfolder name under the application base.
            appDomainSetup.ApplicationName = mShadowCopyCacheDir;

            appDomainSetup.CachePath = appDomainSetup.ApplicationBase;
            appDomainSetup.ShadowCopyFiles = "true";
            // Shadow copying covers only a folder with the assembly's folder name directly under
            // the application base.
            appDomainSetup.ShadowCopyDirectories =
              System.IO.Path.Combine(appDomainSetup.ApplicationBase, mSchadowCopySourceDir);

            mLocalAppDomain = AppDomain.CreateDomain(mAppDomainName,
              AppDomain.CurrentDomain.Evidence, appDomainSetup);
        }

        public object GetData(string name)
        {
            if (mLocalAppDomain != null)
            {
                // After UnloadAssembly this returns null instead of rebuilding the domain, unlike
                // SetData.
                return mLocalAppDomain.GetData(name);
            }
            return null;
        }

        public void SetData(string name, object data)
        {
            if (mLocalAppDomain == null)
            {
                InitAppDomain();
            }
            mLocalAppDomain.SetData(name, data);
        }

        private ObjectHandle CreateObjectRef(string assemblyFile, string objectName)
        {
            ObjectHandle objRef = null;
            try
            {
                objRef = mLocalAppDomain.CreateInstanceFrom(assemblyFile, objectName);
            }
            catch (Exception ex)
            {
                // A failed load leaves ObjectRef null and puts the exception message here for the
                // caller to inspect.
                mErrorMessage = ex.Message;
            }
            return objRef;
        }

        public void LoadAssembly()
        {
            if (mLocalAppDomain == null)
            {
                InitAppDomain();
            }
            mObjectRef = CreateObjectRef(mAssemblyFile, mTypeName);
        }
        public void UnloadAssembly()
        {
            if (mObjectRef != null)
                {
                    mObjectRef = null;
                }
            if (mLocalAppDomain != null)
            {
                // Unloading releases the shadow-copied assembly. A later LoadAssembly creates a
                // new domain with the same name.
                AppDomain.Unload(mLocalAppDomain);
                mLocalAppDomain = null;
            }
        }
    }

    public class InfiniteMarshalByRefObjectBase : MarshalByRefObject
    {
        /// <summary>
        /// Returning null gives the remoting object an infinite lease, so it is not collected after
        /// idle time while remote callers still hold it.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
