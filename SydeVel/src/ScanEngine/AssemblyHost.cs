/*
 * Loads a type from an assembly file into its own AppDomain with shadow copying on, so the file on
 * disk is not locked while in use and the whole domain can later be unloaded. The constructor
 * creates the domain at once, and LoadAssembly then instantiates the type there and keeps the
 * resulting ObjectHandle in ObjectRef. A load failure is recorded in ErrorMessage instead of
 * thrown. UnloadAssembly drops the handle, unloads the domain and removes its shadow-copy folder.
 * After that, LoadAssembly and SetData recreate the domain, while GetData returns null.
 */
using System;
using System.IO;
using System.Runtime.Remoting;

namespace SydeVel.ScanEngine
{
    /// <summary>
    /// Summary description for AssemblyHost.
    /// </summary>
    public class AssemblyHost
    {
        private AppDomain mLocalAppDomain;
        private string mAppDomainName;
        private string mAssemblyFile;
        private string mAssemblyFilePath;
        private string mApplicationBase;
        private string mTypeName;
        /// <summary>
        /// This is the root under which the runtime places shadow copies, in a folder named after
        /// the domain's ApplicationName.
        /// </summary>
        private string mShadowCopyCacheDir;
        /// <summary>
        /// Written only when CreateInstanceFrom fails, and a later successful load does not clear
        /// it.
        /// </summary>
        private string mErrorMessage;
        private ObjectHandle mObjectRef;

        // read only public property
        public string AssemblyFile
        {
            get
            {
                return mAssemblyFile;
            }
        }

        // read only public property
        public string ErrorMessage
        {
            get
            {
                return mErrorMessage;
            }
        }

        // public property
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

        public AssemblyHost( string assemblyFilePath, string typeName, string shadowCopyCacheDir)
        {
            mAssemblyFile = Path.GetFileNameWithoutExtension( assemblyFilePath);
            mAssemblyFilePath = assemblyFilePath;
            mApplicationBase = Path.GetDirectoryName( assemblyFilePath);
            mTypeName = typeName;
            mShadowCopyCacheDir = shadowCopyCacheDir;
            // The hex hash of a new GUID makes the name distinct per host, so Scanner might become
            // Scanner1f3a9c02. The same name also serves as ApplicationName and therefore as the
            // shadow-copy subfolder.
            mAppDomainName = mAssemblyFile + Guid.NewGuid().ToString().GetHashCode().ToString( "x");
            InitAppDomain();
        }
        
        private void InitAppDomain()
        {
            AppDomainSetup local_setup = new AppDomainSetup();
            local_setup.ApplicationBase = mApplicationBase;
            local_setup.ApplicationName = mAppDomainName;
            local_setup.CachePath = mShadowCopyCacheDir;
            local_setup.ShadowCopyFiles = "true";
            // Shadow-copying the assembly's own folder lets its files be replaced while they are
            // loaded. The runtime copies them to CachePath\ApplicationName.
            local_setup.ShadowCopyDirectories = mApplicationBase;
            mLocalAppDomain = AppDomain.CreateDomain( mAppDomainName, AppDomain.CurrentDomain.Evidence, local_setup);
        }

        /// <summary>
        /// GetData
        /// </summary>
        public object GetData( string name)
        {
            if( mLocalAppDomain != null)
            {
                return mLocalAppDomain.GetData( name);
            }
            return null;
        }

        /// <summary>
        /// SetData
        /// </summary>
        public void SetData( string name, object data)
        {
            if( mLocalAppDomain == null)
            {
                InitAppDomain();
            }

            mLocalAppDomain.SetData( name, data);
        }
        
        /// <summary>
        /// CreateObjectRef
        /// </summary>
        private ObjectHandle CreateObjectRef( string assemblyFile, string objectName)
        {
            ObjectHandle objectRef = null;
            try
            {
                // The caller must unwrap the returned handle to reach the object. Exceptions are
                // swallowed here, so the result is null on failure.
                objectRef = mLocalAppDomain.CreateInstanceFrom( assemblyFile, objectName);
            }
            catch( Exception ex)
            {
                mErrorMessage = ex.Message;
            }
            return objectRef;
		}
        
        /// <summary>
        /// LoadAssembly
        /// </summary>
        public void LoadAssembly()
        {
            if( mLocalAppDomain == null)
            {
                InitAppDomain();
            }
            mObjectRef = CreateObjectRef( mAssemblyFilePath, mTypeName);
        }

        public void UnloadAssembly()
        {
            if( mObjectRef != null)
            {
                mObjectRef = null;
            }

            if( mLocalAppDomain != null)
            {
                // The domain is unloaded before its folder is deleted, because the loaded shadow
                // copies stay open until then. Delete errors are ignored, so the folder may
                // remain.
                AppDomain.Unload( mLocalAppDomain);
                mLocalAppDomain = null;
                string shadowCopyDir = Path.Combine( mShadowCopyCacheDir, mAppDomainName);
                if( Directory.Exists( shadowCopyDir))
                {
                    try
                    {                        
                        Directory.Delete( shadowCopyDir, true);
                    }
                    catch( Exception)
                    {
                    }
                }
            }
        }
    }
}
