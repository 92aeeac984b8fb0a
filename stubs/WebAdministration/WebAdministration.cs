// Stand-in for IIS's configuration API (Microsoft.Web.Administration). There is no IIS here: what IIS
// keeps in inetsrv\config\applicationHost.config (application pools, sites with their bindings,
// applications and virtual directories, sections set per location) is kept in the same XML form in
// <ApplicationData>/IIS/applicationHost.config (~/.config/IIS under Mono). A ServerManager reads the
// file when made and writes it on CommitChanges; with no file yet it starts as a fresh IIS does, with
// the DefaultAppPool. Only the members CallaRia calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public enum ManagedPipelineMode { Integrated, Classic }

    public enum ProcessModelIdentityType { LocalSystem, LocalService, NetworkService, SpecificUser, ApplicationPoolIdentity }

    public class ServerManager
    {
        static readonly string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IIS", "applicationHost.config");

        readonly XDocument _document;

        public ServerManager()
        {
            _document = File.Exists(FilePath)
                ? XDocument.Load(FilePath)
                : new XDocument(new XElement("configuration",
                    new XElement("system.applicationHost",
                        new XElement("applicationPools", new XElement("add", new XAttribute("name", "DefaultAppPool"))),
                        new XElement("sites"))));
        }

        XElement Host { get { return _document.Root.Element("system.applicationHost"); } }

        public SiteCollection Sites { get { return new SiteCollection(Host.Element("sites")); } }

        public ApplicationPoolCollection ApplicationPools { get { return new ApplicationPoolCollection(Host.Element("applicationPools")); } }

        public ApplicationPoolDefaults ApplicationPoolDefaults
        {
            get { return new ApplicationPoolDefaults(ConfigurationElement.Child(Host.Element("applicationPools"), "applicationPoolDefaults")); }
        }

        public Configuration GetApplicationHostConfiguration()
        {
            return new Configuration(_document.Root);
        }

        public void CommitChanges()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            _document.Save(FilePath);
        }
    }

    /// <summary>An element of the configuration file; its attributes are the element's settings.</summary>
    public class ConfigurationElement
    {
        internal readonly XElement Element;

        internal ConfigurationElement(XElement element)
        {
            Element = element;
        }

        public string ElementTagName { get { return Element.Name.LocalName; } }

        public object this[string attributeName]
        {
            get { return GetAttributeValue(attributeName); }
            set { SetAttributeValue(attributeName, value); }
        }

        public object GetAttributeValue(string attributeName)
        {
            return (string)Element.Attribute(attributeName);
        }

        public void SetAttributeValue(string attributeName, object value)
        {
            // Written as IIS writes them: true/false in lower case, enums by name.
            Element.SetAttributeValue(attributeName, value is bool ? value.ToString().ToLowerInvariant() : value);
        }

        public ConfigurationElement GetChildElement(string elementName)
        {
            return new ConfigurationElement(Child(Element, elementName));
        }

        internal static XElement Child(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                parent.Add(child);
            }
            return child;
        }

        internal string Text(string name)
        {
            return (string)Element.Attribute(name) ?? string.Empty;
        }

        internal bool Flag(string name)
        {
            return Text(name) == "true";
        }
    }

    /// <summary>The elements of one tag under a parent, each known by its key attribute.</summary>
    public abstract class ConfigurationElementCollectionBase<T> : ConfigurationElement, IEnumerable<T> where T : ConfigurationElement
    {
        readonly string _tag, _key;

        internal ConfigurationElementCollectionBase(XElement element, string tag, string key) : base(element)
        {
            _tag = tag;
            _key = key;
        }

        internal abstract T Wrap(XElement element);

        IEnumerable<XElement> Items { get { return Element.Elements(_tag); } }

        public int Count { get { return Items.Count(); } }

        public T this[int index] { get { return Wrap(Items.ElementAt(index)); } }

        public T this[string key]
        {
            get
            {
                XElement found = Items.FirstOrDefault(i => string.Equals((string)i.Attribute(_key), key, StringComparison.OrdinalIgnoreCase));
                return found == null ? null : Wrap(found);
            }
        }

        public void Remove(T element)
        {
            element.Element.Remove();
        }

        internal T AddNew(string key)
        {
            if (this[key] != null)
                throw new InvalidOperationException("Cannot add duplicate collection entry of type '" + _tag + "' with unique key attribute '" + _key + "' set to '" + key + "'");
            XElement added = new XElement(_tag, new XAttribute(_key, key));
            XElement last = Items.LastOrDefault();
            if (last != null) last.AddAfterSelf(added);
            else Element.AddFirst(added);
            return Wrap(added);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items.Select(Wrap).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ConfigurationElementCollection : ConfigurationElementCollectionBase<ConfigurationElement>
    {
        internal ConfigurationElementCollection(XElement element) : base(element, "add", "name") { }

        internal override ConfigurationElement Wrap(XElement element) { return new ConfigurationElement(element); }
    }

    public class Configuration
    {
        readonly XElement _root;

        internal Configuration(XElement root)
        {
            _root = root;
        }

        /// <summary>The section under &lt;location path="locationPath"&gt;, made when missing.</summary>
        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            XElement location = _root.Elements("location").FirstOrDefault(l => (string)l.Attribute("path") == locationPath);
            if (location == null)
            {
                location = new XElement("location", new XAttribute("path", locationPath));
                _root.Add(location);
            }
            XElement section = location;
            foreach (string part in sectionPath.Split('/'))
                section = ConfigurationElement.Child(section, part);
            return new ConfigurationSection(section);
        }
    }

    public class ConfigurationSection : ConfigurationElement
    {
        internal ConfigurationSection(XElement element) : base(element) { }
    }

    public class ApplicationPoolCollection : ConfigurationElementCollectionBase<ApplicationPool>
    {
        internal ApplicationPoolCollection(XElement element) : base(element, "add", "name") { }

        internal override ApplicationPool Wrap(XElement element) { return new ApplicationPool(element); }

        public ApplicationPool Add(string name) { return AddNew(name); }
    }

    public class ApplicationPool : ConfigurationElement
    {
        internal ApplicationPool(XElement element) : base(element) { }

        public string Name { get { return Text("name"); } }
        public string ManagedRuntimeVersion { get { return Text("managedRuntimeVersion"); } set { SetAttributeValue("managedRuntimeVersion", value); } }
        public bool Enable32BitAppOnWin64 { get { return Flag("enable32BitAppOnWin64"); } set { SetAttributeValue("enable32BitAppOnWin64", value); } }
        public bool AutoStart { get { return Flag("autoStart"); } set { SetAttributeValue("autoStart", value); } }

        public ManagedPipelineMode ManagedPipelineMode
        {
            get { return Text("managedPipelineMode") == "Classic" ? ManagedPipelineMode.Classic : ManagedPipelineMode.Integrated; }
            set { SetAttributeValue("managedPipelineMode", value); }
        }

        public ApplicationPoolProcessModel ProcessModel { get { return new ApplicationPoolProcessModel(Child(Element, "processModel")); } }
    }

    public class ApplicationPoolDefaults : ConfigurationElement
    {
        internal ApplicationPoolDefaults(XElement element) : base(element) { }

        public ApplicationPoolProcessModel ProcessModel { get { return new ApplicationPoolProcessModel(Child(Element, "processModel")); } }
    }

    public class ApplicationPoolProcessModel : ConfigurationElement
    {
        internal ApplicationPoolProcessModel(XElement element) : base(element) { }

        public ProcessModelIdentityType IdentityType
        {
            get { ProcessModelIdentityType type; return Enum.TryParse(Text("identityType"), out type) ? type : ProcessModelIdentityType.ApplicationPoolIdentity; }
            set { SetAttributeValue("identityType", value); }
        }

        public string UserName { get { return Text("userName"); } set { SetAttributeValue("userName", value); } }
        public string Password { get { return Text("password"); } set { SetAttributeValue("password", value); } }
        public bool LoadUserProfile { get { return Flag("loadUserProfile"); } set { SetAttributeValue("loadUserProfile", value); } }
    }

    public class SiteCollection : ConfigurationElementCollectionBase<Site>
    {
        internal SiteCollection(XElement element) : base(element, "site", "name") { }

        internal override Site Wrap(XElement element) { return new Site(element); }

        /// <summary>A site with the next free id, its root application at the path, and HTTP on the port for all addresses.</summary>
        public Site Add(string name, string physicalPath, int port)
        {
            long id = this.Select(s => s.Id).DefaultIfEmpty(0).Max() + 1;
            Site site = AddNew(name);
            site.Element.SetAttributeValue("id", id);
            site.Applications.Add("/", physicalPath);
            site.Bindings.Element.Add(new XElement("binding", new XAttribute("protocol", "http"), new XAttribute("bindingInformation", "*:" + port + ":")));
            return site;
        }
    }

    public class Site : ConfigurationElement
    {
        internal Site(XElement element) : base(element) { }

        internal long Id { get { long id; return long.TryParse(Text("id"), out id) ? id : 0; } }
        public bool ServerAutoStart { get { return Flag("serverAutoStart"); } set { SetAttributeValue("serverAutoStart", value); } }
        public ApplicationCollection Applications { get { return new ApplicationCollection(Element); } }
        public BindingCollection Bindings { get { return new BindingCollection(Child(Element, "bindings")); } }
        public ApplicationDefaults ApplicationDefaults { get { return new ApplicationDefaults(Child(Element, "applicationDefaults")); } }
        public VirtualDirectoryDefaults VirtualDirectoryDefaults { get { return new VirtualDirectoryDefaults(Child(Element, "virtualDirectoryDefaults")); } }
    }

    public class ApplicationDefaults : ConfigurationElement
    {
        internal ApplicationDefaults(XElement element) : base(element) { }

        public string ApplicationPoolName { get { return Text("applicationPool"); } set { SetAttributeValue("applicationPool", value); } }
    }

    public class VirtualDirectoryDefaults : ConfigurationElement
    {
        internal VirtualDirectoryDefaults(XElement element) : base(element) { }

        public string UserName { get { return Text("userName"); } set { SetAttributeValue("userName", value); } }
        public string Password { get { return Text("password"); } set { SetAttributeValue("password", value); } }
    }

    public class BindingCollection : ConfigurationElementCollectionBase<Binding>
    {
        internal BindingCollection(XElement element) : base(element, "binding", "bindingInformation") { }

        internal override Binding Wrap(XElement element) { return new Binding(element); }
    }

    public class Binding : ConfigurationElement
    {
        internal Binding(XElement element) : base(element) { }

        /// <summary>The address and port of bindingInformation ("*:8080:" is every address, port 8080).</summary>
        public IPEndPoint EndPoint
        {
            get
            {
                string[] parts = Text("bindingInformation").Split(':');
                return new IPEndPoint(parts[0] == "*" ? IPAddress.Any : IPAddress.Parse(parts[0]), int.Parse(parts[1]));
            }
        }
    }

    public class ApplicationCollection : ConfigurationElementCollectionBase<Application>
    {
        internal ApplicationCollection(XElement element) : base(element, "application", "path") { }

        internal override Application Wrap(XElement element) { return new Application(element); }

        public Application Add(string path, string physicalPath)
        {
            Application application = AddNew(path);
            application.Element.Add(new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", physicalPath)));
            return application;
        }
    }

    public class Application : ConfigurationElement
    {
        internal Application(XElement element) : base(element) { }

        public string ApplicationPoolName { get { return Text("applicationPool"); } set { SetAttributeValue("applicationPool", value); } }
        public VirtualDirectoryCollection VirtualDirectories { get { return new VirtualDirectoryCollection(Element); } }
    }

    public class VirtualDirectoryCollection : ConfigurationElementCollectionBase<VirtualDirectory>
    {
        internal VirtualDirectoryCollection(XElement element) : base(element, "virtualDirectory", "path") { }

        internal override VirtualDirectory Wrap(XElement element) { return new VirtualDirectory(element); }
    }

    public class VirtualDirectory : ConfigurationElement
    {
        internal VirtualDirectory(XElement element) : base(element) { }

        public string PhysicalPath { get { return Text("physicalPath"); } }
    }
}
