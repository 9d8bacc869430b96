// Stand-in for Microsoft.Web.Administration (IIS 7 configuration API, outside code). It keeps what
// it is asked (sites, their bindings and home directory, and the static-content client cache) in an
// applicationHost.config file in the program's folder; nothing is served from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public class ServerManager : IDisposable
    {
        internal XmlDocument m_doc = new XmlDocument();
        private string m_file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config");

        public ServerManager()
        {
            if (File.Exists(m_file))
                m_doc.Load(m_file);
            else
                m_doc.LoadXml("<configuration><system.applicationHost><sites /></system.applicationHost></configuration>");
            Sites = new SiteCollection(this, (XmlElement)m_doc.SelectSingleNode("/configuration/system.applicationHost/sites"));
        }

        public SiteCollection Sites { get; private set; }

        public void CommitChanges()
        {
            m_doc.Save(m_file);
        }

        /// <summary>The configuration of a site, kept under &lt;location path="site"&gt;.</summary>
        public Configuration GetWebConfiguration(string siteName)
        {
            if (Sites[siteName] == null)
                throw new FileNotFoundException("Unknown site: " + siteName);
            XmlElement location = (XmlElement)m_doc.DocumentElement.SelectSingleNode("location[@path='" + siteName.Replace("'", "") + "']");
            if (location == null)
            {
                location = m_doc.CreateElement("location");
                location.SetAttribute("path", siteName);
                m_doc.DocumentElement.AppendChild(location);
            }
            return new Configuration(location);
        }

        public void Dispose()
        {
        }
    }

    public class SiteCollection : IEnumerable<Site>
    {
        private ServerManager m_manager;
        private XmlElement m_sites;

        internal SiteCollection(ServerManager manager, XmlElement sites)
        {
            m_manager = manager;
            m_sites = sites;
        }

        public Site this[string name]
        {
            get
            {
                foreach (Site site in this)
                    if (string.Compare(site.Name, name, true) == 0)
                        return site;
                return null;
            }
        }

        /// <summary>Adds a started site with one binding and its root application's home directory.</summary>
        public Site Add(string name, string bindingProtocol, string bindingInformation, string physicalPath)
        {
            if (this[name] != null)
                throw new ArgumentException("A site with the name " + name + " already exists.");
            XmlDocument doc = m_manager.m_doc;
            XmlElement site = doc.CreateElement("site");
            site.SetAttribute("name", name);
            site.SetAttribute("id", (m_sites.ChildNodes.Count + 1).ToString());
            site.SetAttribute("state", "Started");
            XmlElement application = (XmlElement)site.AppendChild(doc.CreateElement("application"));
            application.SetAttribute("path", "/");
            XmlElement vdir = (XmlElement)application.AppendChild(doc.CreateElement("virtualDirectory"));
            vdir.SetAttribute("path", "/");
            vdir.SetAttribute("physicalPath", physicalPath);
            site.AppendChild(doc.CreateElement("bindings"));
            m_sites.AppendChild(site);
            Site added = new Site(site);
            added.Bindings.Add(bindingInformation, bindingProtocol);
            return added;
        }

        public void Remove(Site element)
        {
            m_sites.RemoveChild(element.m_element);
        }

        public IEnumerator<Site> GetEnumerator()
        {
            foreach (XmlElement site in m_sites.SelectNodes("site"))
                yield return new Site(site);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Site
    {
        internal XmlElement m_element;

        internal Site(XmlElement element)
        {
            m_element = element;
        }

        public string Name { get { return m_element.GetAttribute("name"); } }

        public BindingCollection Bindings { get { return new BindingCollection((XmlElement)m_element.SelectSingleNode("bindings")); } }

        public void Stop()
        {
            m_element.SetAttribute("state", "Stopped");
        }
    }

    public class BindingCollection
    {
        private XmlElement m_bindings;

        internal BindingCollection(XmlElement bindings)
        {
            m_bindings = bindings;
        }

        internal Binding Add(string bindingInformation, string bindingProtocol)
        {
            XmlElement binding = m_bindings.OwnerDocument.CreateElement("binding");
            binding.SetAttribute("protocol", bindingProtocol);
            binding.SetAttribute("bindingInformation", bindingInformation);
            m_bindings.AppendChild(binding);
            return new Binding(binding);
        }

        /// <summary>A binding that uses the certificate with this hash from the named store.</summary>
        public Binding Add(string bindingInformation, byte[] certificateHash, string certificateStoreName)
        {
            Binding binding = Add(bindingInformation, "https");
            binding.m_element.SetAttribute("certificateHash", BitConverter.ToString(certificateHash).Replace("-", ""));
            binding.m_element.SetAttribute("certificateStoreName", certificateStoreName);
            return binding;
        }
    }

    public class Binding
    {
        internal XmlElement m_element;

        internal Binding(XmlElement element)
        {
            m_element = element;
        }

        public string Protocol
        {
            get { return m_element.GetAttribute("protocol"); }
            set { m_element.SetAttribute("protocol", value); }
        }
    }

    public class Configuration
    {
        private XmlElement m_location;

        internal Configuration(XmlElement location)
        {
            m_location = location;
        }

        /// <summary>The section at a path such as "system.webServer/staticContent", made when absent.</summary>
        public ConfigurationSection GetSection(string sectionPath)
        {
            return new ConfigurationSection(ConfigurationElement.Child(m_location, sectionPath.Split('/')));
        }
    }

    public class ConfigurationElement
    {
        internal XmlElement m_element;

        internal ConfigurationElement(XmlElement element)
        {
            m_element = element;
        }

        internal static XmlElement Child(XmlElement parent, string[] names)
        {
            foreach (string name in names)
            {
                XmlElement child = parent[name];
                if (child == null)
                    child = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
                parent = child;
            }
            return parent;
        }

        public ConfigurationElement GetChildElement(string elementName)
        {
            return new ConfigurationElement(Child(m_element, new string[] { elementName }));
        }

        public object this[string attributeName]
        {
            get { return m_element.GetAttribute(attributeName); }
            set { m_element.SetAttribute(attributeName, Convert.ToString(value)); }
        }
    }

    public class ConfigurationSection : ConfigurationElement
    {
        internal ConfigurationSection(XmlElement element) : base(element)
        {
        }
    }
}
