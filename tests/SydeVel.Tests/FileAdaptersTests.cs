using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SydeVel.API;
using SydeVel.IO;
using SydeVel.MetaModel;
using SydeVel.ScanEngine;
using SydeVel.Studio.Scanning;
using Xunit;
using Mode = SydeVel.API.RepositoryQueryResultArgs.DeletedMode;

namespace SydeVel.Tests
{
    /// <summary>
    /// The file-based adapters (File, XML, XSLT, WSDL), each registered into the Scanners table the
    /// way the Studio's CustomAdapterRegistration does it (from an adapter manifest), loaded by
    /// ScanControl through AssemblyHost into its own AppDomain, and run into a fresh repository with
    /// the settings their ScannerConn dialogs give; the objects are then read back.
    /// </summary>
    public class FileAdaptersTests : IDisposable
    {
        readonly Repository repo;
        readonly string work;
        readonly List<string> errors = new List<string>();
        readonly List<string> messages = new List<string>();
        ScanControl.ScanJobCompletionStatus finished;

        public FileAdaptersTests()
        {
            TestRepository.Create();
            repo = new Repository();
            work = Path.Combine(Path.GetTempPath(), "SydeVelAdapterTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
        }

        public void Dispose()
        {
            Directory.Delete(work, true);
        }

        string Write(string relativePath, string text)
        {
            string path = Path.Combine(work, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        // Registers the four adapters as CustomAdapterRegistration.RegisterStandardAdaptersFromManifest
        // reads them (Adapters\Adapters.Manifest under the current folder), then returns the Scanners
        // row of the one asked for, as the Studio's adapter lists read it.
        Scanner Register(string scannerType)
        {
            string binFolder = Path.GetDirectoryName(typeof(FileAdaptersTests).Assembly.Location);
            AdapterManifest manifest = new AdapterManifest { BasePath = binFolder, Adapters = new List<Scanner>() };
            foreach (string[] adapter in new[] {
                new[] { "File Adapter", "FileAdapter.FileProcessor", "FileAdapter.dll" },
                new[] { "XML Adapter", "XMLAdapter.XMLProcessor", "XMLAdapter.dll" },
                new[] { "XSLT Adapter", "XSLTAdapter.XSLTProcessor", "XSLTAdapter.dll" },
                new[] { "WSDL Adapter", "WebServiceAdapter.WSDLProcessor", "WebServiceAdapter.dll" } })
            {
                manifest.Adapters.Add(new Scanner { Name = adapter[0], ScannerType = adapter[0], Description = adapter[0], Version = "1.0", Assembly = adapter[1], AssemblyPath = adapter[2],
                    ProgId = "ILGenericNetAdapterProxy.ILScanner", Class = "CUSTOM", CheckSum = adapter[1] });
            }
            string manifestFolder = Path.Combine(work, "manifest");
            Directory.CreateDirectory(Path.Combine(manifestFolder, "Adapters"));
            SerializerUtil.SaveToFile(Path.Combine(manifestFolder, "Adapters", "Adapters.Manifest"), manifest);
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = manifestFolder;
            try
            {
                using (CustomAdapterRegistration registration = new CustomAdapterRegistration())
                {
                    registration.RegisterStandardAdaptersFromManifest();
                }
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            return new SydeVel.MetadataRepository.AdaptersScanningRepository().GetAdapters().Cast<Scanner>().Single(s => s.ScannerType == scannerType);
        }

        Catalog MakeCatalog(string source, string catalog)
        {
            repo.UpdateDataSource(new MetadataSource { Name = source, Description = source + " files" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = source, Name = catalog, Description = "Scanned", IsStronglyDefinedTaxonomy = true, Provider = "User Defined Catalog" });
            return repo.GetMetadataCatalog(source, catalog);
        }

        // The Studio's scan path after the settings dialog: ScanControl(catalog, adapter), its
        // ScanArgs filled as the adapter's ScannerConn fills them, then ScanMetadata with the
        // handlers ScanningGUIHandler attaches.
        ScanControl Scan(Catalog catalog, Scanner scanner, Action<ScannerArguments> settingsDialog)
        {
            ScanControl control = new ScanControl(catalog, scanner);
            ScannerArguments args = control.ScanArgs;
            settingsDialog(args);
            control.cRaiseError += (message, number, source) => errors.Add(number + ":" + message);
            control.ObjectCount += count => { };
            control.ProgressMessage += message => messages.Add(message);
            control.ProgressPercent += percent => { };
            control.ResetProgress += max => { };
            control.ScanFinished += status => finished = status;
            control.ScanMetadata(ref args);
            return control;
        }

        List<MetadataObject> Objects(string source, string catalog, string typeName)
        {
            return repo.GetMetadataObjectsByType(repo.GetObjectTypeId(typeName), source, new RepositoryQueryResultArgs(Mode.ExcludeDeleted))
                .Cast<MetadataObject>().Where(o => o.MetadataCatalog == catalog).OrderBy(o => o.Name).ToList();
        }

        string PropertyValue(MetadataObject o, string name)
        {
            return repo.GetProperty(o.ID, name).Value;
        }

        [Fact]
        public void FileAdapterScansTheFolderFilesIntoPathAndFileObjects()
        {
            string docs = Path.Combine(work, "docs");
            Write("docs/a.txt", "alpha");
            Write("docs/b.txt", "bravo");
            Write("docs/sub/c.txt", "charlie");
            Write("docs/skip.log", "not a text file");
            Catalog catalog = MakeCatalog("FileShare", "Docs");

            using (ScanControl control = Scan(catalog, Register("File Adapter"), args =>
            {
                args.Recursive = true;
                args.CustomProperties["Directories"] = docs;
                args.CustomProperties["FileExtensions"] = "*.txt";
                args.CustomProperties["MapFileLocalTimes"] = "True";
                args.CustomProperties["MapFileUTCTimes"] = "False";
                args.CustomProperties["MapFileBothTimes"] = "False";
            }))
            {
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(ScanControl.ScanJobCompletionStatus.Completion_Status_Success, finished);
            }

            List<MetadataObject> files = Objects("FileShare", "Docs", "File");
            Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, files.Select(f => f.Name));
            List<MetadataObject> folders = Objects("FileShare", "Docs", "File System Path");
            Assert.Equal(new[] { docs, Path.Combine(docs, "sub") }, folders.Select(f => f.Name));
            MetadataObject a = files[0];
            Assert.Equal(folders[0].ID, a.ParentId);
            Assert.Equal("alpha", repo.GetBodyProperty(a.ID).Value);
            Assert.Equal(Path.Combine(docs, "a.txt"), PropertyValue(a, "File Path"));
            Assert.Equal("5", PropertyValue(a, "Length"));
            Assert.NotNull(repo.GetProperty(a.ID, "Last Write Time"));
        }

        [Fact]
        public void FileAdapterScansTheFoldersThatExistAndReportsAMissingOne()
        {
            string docs = Path.Combine(work, "docs");
            string missing = Path.Combine(work, "missing");
            Write("docs/a.txt", "alpha");
            Catalog catalog = MakeCatalog("FileShare", "Docs");

            using (ScanControl control = Scan(catalog, Register("File Adapter"), args =>
            {
                args.CustomProperties["Directories"] = missing + "," + docs;
                args.CustomProperties["FileExtensions"] = "*.txt";
            }))
            {
                Assert.Contains(errors, e => e.StartsWith("0:") && e.Contains(missing));
            }

            Assert.Equal(new[] { "a.txt" }, Objects("FileShare", "Docs", "File").Select(f => f.Name));
        }

        [Fact]
        public void FileAdapterRescanMarksAFileRemovedSinceAsDeleted()
        {
            string docs = Path.Combine(work, "docs");
            Write("docs/a.txt", "alpha");
            string gone = Write("docs/b.txt", "bravo");
            repo.UpdateDataSource(new MetadataSource { Name = "FileShare", Description = "FileShare files" });
            repo.UpdateCatalog(new Catalog { MetadataSourceName = "FileShare", Name = "Docs", Description = "Scanned", IsStronglyDefinedTaxonomy = true,
                Provider = "User Defined Catalog", CheckForDeletionsOnRescan = true });
            Scanner adapter = Register("File Adapter");
            Action<ScannerArguments> settings = args =>
            {
                args.CustomProperties["Directories"] = docs;
                args.CustomProperties["FileExtensions"] = "*.txt";
            };

            using (ScanControl control = Scan(repo.GetMetadataCatalog("FileShare", "Docs"), adapter, settings)) { }
            // Times are stored to the second: the rescan starts in a later one.
            System.Threading.Thread.Sleep(1100);
            File.Delete(gone);
            using (ScanControl control = Scan(repo.GetMetadataCatalog("FileShare", "Docs"), adapter, settings)) { }

            Assert.True(errors.Count == 0, string.Join("\n", errors));
            Assert.Equal(new[] { "a.txt" }, Objects("FileShare", "Docs", "File").Select(f => f.Name));
        }

        [Fact]
        public void FileAdapterStoresABodyWithApostrophesAsTheFileHoldsIt()
        {
            string notes = Path.Combine(work, "notes");
            Write("notes/ann.txt", "Ann's list: don't skip");
            Catalog catalog = MakeCatalog("FileShare", "Notes");

            using (ScanControl control = Scan(catalog, Register("File Adapter"), args =>
            {
                args.CustomProperties["Directories"] = notes;
                args.CustomProperties["FileExtensions"] = "*.txt";
            }))
            {
                Assert.True(errors.Count == 0, string.Join("\n", errors));
            }

            Assert.Equal("Ann's list: don't skip", repo.GetBodyProperty(Objects("FileShare", "Notes", "File").Single().ID).Value);
        }

        [Fact]
        public void XmlAdapterParsesTheXmlFilesIntoFileRootElementAndValueObjects()
        {
            string feeds = Path.Combine(work, "feeds");
            Write("feeds/orders.xml", "<orders><order id=\"7\" name=\"First\"><total>12.50</total></order></orders>");
            Write("feeds/customers.xml", "<customers><customer>Ann</customer></customers>");
            Write("feeds/readme.txt", "plain text, <not xml");
            Catalog catalog = MakeCatalog("Feeds", "Orders");

            using (ScanControl control = Scan(catalog, Register("XML Adapter"), args =>
            {
                args.PathArray = new[] { feeds };
                args.Recursive = false;
                args.CustomProperties["TextToParentObject"] = "False";
                args.CustomProperties["TextToDescription"] = "True";
                args.CustomProperties["TextToComments"] = "False";
                args.CustomProperties["TextToBody"] = "False";
                args.CustomProperties["TextToProperty"] = "False";
                args.CustomProperties["ObjectNameFromValueFlag"] = "True";
                args.CustomProperties["ObjectName"] = "name";
                args.CustomProperties["UseBatches"] = "True";
                args.CustomProperties["BatchSize"] = "1000";
            }))
            {
                // The text file is read as XML and rejected: the parser's error record is a warning.
                Assert.True(errors.Count == 1 && errors[0].StartsWith("0:") && errors[0].Contains("readme.txt"), string.Join("\n", errors));
                Assert.Equal(ScanControl.ScanJobCompletionStatus.Completion_Status_Warnings, finished);
            }
            // The reader limits its own reads, not the whole process's thread pool.
            int workers, ports;
            System.Threading.ThreadPool.GetMaxThreads(out workers, out ports);
            Assert.True(workers > Environment.ProcessorCount, workers.ToString());

            Assert.Equal(new[] { Path.Combine(feeds, "customers.xml"), Path.Combine(feeds, "orders.xml"), Path.Combine(feeds, "readme.txt") },
                Objects("Feeds", "Orders", "XML Metadata File").Select(o => o.Name));
            // Names are qualified by the parent's: the root of orders.xml is "<path>.orders".
            MetadataObject root = Objects("Feeds", "Orders", "XML Metadata Root").Single(o => o.Name == Path.Combine(feeds, "orders.xml") + ".orders");
            MetadataObject order = Objects("Feeds", "Orders", "XML Metadata Attributed-Element").Single();
            Assert.Equal(new object[] { "First", root.ID, "7" }, new object[] { order.Name, order.ParentId, PropertyValue(order, "id") });
            MetadataObject total = Objects("Feeds", "Orders", "XML Metadata Element").Single(o => o.Name == "order.total");
            Assert.Equal(order.ID, total.ParentId);
            MetadataObject value = Objects("Feeds", "Orders", "XML Element-Value").Single(o => o.ParentId == total.ID);
            Assert.Equal(new[] { "total.12.50", "12.50" }, new[] { value.Name, value.Description });
        }

        [Fact]
        public void XmlAdapterMapsElementTextToItsElementInAFileWithComments()
        {
            string feeds = Path.Combine(work, "feeds");
            Write("feeds/orders.xml", "<orders><!-- one order --><order id=\"7\" name=\"First\"><total>12.50</total></order></orders>");
            Catalog catalog = MakeCatalog("Feeds", "Orders");

            using (ScanControl control = Scan(catalog, Register("XML Adapter"), args =>
            {
                args.PathArray = new[] { feeds };
                args.CustomProperties["TextToParentObject"] = "True";
                args.CustomProperties["TextToDescription"] = "True";
                args.CustomProperties["TextToComments"] = "True";
                args.CustomProperties["ObjectNameFromValueFlag"] = "True";
                args.CustomProperties["ObjectName"] = "name";
                args.CustomProperties["BatchSize"] = "1000";
            }))
            {
                // Neither the comment before the first child nor the inner-text remaps raise anything.
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(ScanControl.ScanJobCompletionStatus.Completion_Status_Success, finished);
            }

            MetadataObject total = Objects("Feeds", "Orders", "XML Metadata Element").Single(o => o.Name == "order.total");
            MetadataObject text = Objects("Feeds", "Orders", "XML Metadata Element").Single(o => o.ParentId == total.ID);
            Assert.Equal(new[] { "12.50", "12.50" }, new[] { text.Description, text.Comments });
        }

        [Fact]
        public void XsltAdapterImportsTheTransformedFilesThatPassTheirSchema()
        {
            string books = Path.Combine(work, "books");
            string xsd = Write("schema/library.xsd",
                "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='library'><xs:complexType><xs:sequence>" +
                "<xs:element name='book' maxOccurs='unbounded'><xs:complexType><xs:sequence><xs:element name='title' type='xs:string'/>" +
                "<xs:element name='chapter' type='xs:string' minOccurs='0' maxOccurs='unbounded'/></xs:sequence>" +
                "<xs:attribute name='isbn' type='xs:string' use='required'/></xs:complexType></xs:element>" +
                "</xs:sequence></xs:complexType></xs:element></xs:schema>");
            string xslt = Write("schema/library.xslt",
                "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns='http://www.jalnevio.com/'>" +
                "<xsl:template match='/library'><MetadataObjects><xsl:for-each select='book'><MetadataObject>" +
                "<Name><xsl:value-of select='title'/></Name><ObjectTypeName>Book</ObjectTypeName><Description>A book</Description>" +
                "<Properties><Property Name='ISBN' type='SourceProperty'><xsl:value-of select='@isbn'/></Property></Properties>" +
                "<Children><xsl:for-each select='chapter'><MetadataObject><Name><xsl:value-of select='.'/></Name><ObjectTypeName>Chapter</ObjectTypeName></MetadataObject></xsl:for-each></Children>" +
                "</MetadataObject></xsl:for-each></MetadataObjects></xsl:template></xsl:stylesheet>");
            Write("books/novels.xml", "<library><book isbn='111'><title>Dune</title><chapter>Arrakis</chapter><chapter>Muad'Dib</chapter></book></library>");
            Write("books/poems.xml", "<library><book isbn='222'><title>Odes</title></book></library>");
            Write("books/broken.xml", "<library><book><title>No ISBN</title></book></library>");
            Catalog catalog = MakeCatalog("Library", "Books");

            using (ScanControl control = Scan(catalog, Register("XSLT Adapter"), args =>
            {
                args.Recursive = false;
                args.CustomProperties["XSLTFilePath"] = xslt;
                args.CustomProperties["XSDFilePath"] = xsd;
                args.CustomProperties["Directories"] = books;
                args.CustomProperties["FileExtensions"] = "*.xml";
            }))
            {
                // broken.xml fails the user's schema: reported, skipped, and the scan goes on.
                Assert.True(errors.Count == 1 && errors[0].StartsWith("1:") && errors[0].Contains("isbn"), string.Join("\n", errors));
            }

            Assert.Equal(new[] { "novels.xml", "poems.xml" }, Objects("Library", "Books", "File").Select(o => o.Name));
            List<MetadataObject> bookObjects = Objects("Library", "Books", "Book");
            Assert.Equal(new[] { "Dune", "Odes" }, bookObjects.Select(o => o.Name));
            MetadataObject dune = bookObjects[0];
            Assert.Equal(new[] { "A book", "111" }, new[] { dune.Description, PropertyValue(dune, "ISBN") });
            List<MetadataObject> chapters = Objects("Library", "Books", "Chapter");
            Assert.Equal(new[] { "Arrakis", "Muad'Dib" }, chapters.Select(o => o.Name));
            Assert.All(chapters, c => Assert.Equal(dune.ID, c.ParentId));
        }

        [Fact]
        public void XsltAdapterSearchesEveryListedFolderAndExtensionWrittenWithSpaces()
        {
            string xsd = Write("schema/item.xsd", "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='item' type='xs:string'/></xs:schema>");
            string xslt = Write("schema/item.xslt",
                "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns='http://www.jalnevio.com/'>" +
                "<xsl:template match='/item'><MetadataObjects><MetadataObject><Name><xsl:value-of select='.'/></Name><ObjectTypeName>Item</ObjectTypeName>" +
                "</MetadataObject></MetadataObjects></xsl:template></xsl:stylesheet>");
            Write("east/one.xml", "<item>One</item>");
            Write("west/two.data", "<item>Two</item>");
            Catalog catalog = MakeCatalog("Stock", "Items");

            using (ScanControl control = Scan(catalog, Register("XSLT Adapter"), args =>
            {
                args.Recursive = false;
                args.CustomProperties["XSLTFilePath"] = xslt;
                args.CustomProperties["XSDFilePath"] = xsd;
                args.CustomProperties["Directories"] = Path.Combine(work, "east") + ", " + Path.Combine(work, "west");
                args.CustomProperties["FileExtensions"] = "*.xml, *.data";
            }))
            {
                Assert.True(errors.Count == 0, string.Join("\n", errors));
            }

            Assert.Equal(new[] { "One", "Two" }, Objects("Stock", "Items", "Item").Select(o => o.Name));
        }

        const string CalcWsdl =
            "<wsdl:definitions xmlns:soap='http://schemas.xmlsoap.org/wsdl/soap/' xmlns:tns='http://example.org/calc' xmlns:s='http://www.w3.org/2001/XMLSchema'" +
            " xmlns:wsdl='http://schemas.xmlsoap.org/wsdl/' targetNamespace='http://example.org/calc'>" +
            "<wsdl:types><s:schema targetNamespace='http://example.org/calc/imports'><s:import namespace='http://example.org/calc' schemaLocation='calc.xsd'/></s:schema></wsdl:types>" +
            "<wsdl:message name='AddIn'><wsdl:part name='parameters' element='tns:Add'/></wsdl:message>" +
            "<wsdl:message name='AddOut'><wsdl:part name='parameters' element='tns:AddResponse'/></wsdl:message>" +
            "<wsdl:message name='GetCustomerIn'><wsdl:part name='parameters' element='tns:GetCustomer'/></wsdl:message>" +
            "<wsdl:message name='GetCustomerOut'><wsdl:part name='parameters' element='tns:GetCustomerResponse'/></wsdl:message>" +
            "<wsdl:portType name='CalcSoap'>" +
            "<wsdl:operation name='Add'><wsdl:input message='tns:AddIn'/><wsdl:output message='tns:AddOut'/></wsdl:operation>" +
            "<wsdl:operation name='GetCustomer'><wsdl:input message='tns:GetCustomerIn'/><wsdl:output message='tns:GetCustomerOut'/></wsdl:operation></wsdl:portType>" +
            "<wsdl:binding name='CalcSoap' type='tns:CalcSoap'><soap:binding transport='http://schemas.xmlsoap.org/soap/http'/>" +
            "<wsdl:operation name='Add'><soap:operation soapAction='http://example.org/calc/Add' style='document'/>" +
            "<wsdl:input><soap:body use='literal'/></wsdl:input><wsdl:output><soap:body use='literal'/></wsdl:output></wsdl:operation>" +
            "<wsdl:operation name='GetCustomer'><soap:operation soapAction='http://example.org/calc/GetCustomer' style='document'/>" +
            "<wsdl:input><soap:body use='literal'/></wsdl:input><wsdl:output><soap:body use='literal'/></wsdl:output></wsdl:operation></wsdl:binding>" +
            "<wsdl:service name='Calc'><wsdl:port name='CalcSoap' binding='tns:CalcSoap'><soap:address location='http://localhost/calc.asmx'/></wsdl:port></wsdl:service>" +
            "</wsdl:definitions>";

        // The service's types, in a schema the WSDL imports by a relative path.
        const string CalcXsd =
            "<s:schema xmlns:s='http://www.w3.org/2001/XMLSchema' xmlns:tns='http://example.org/calc' elementFormDefault='qualified' targetNamespace='http://example.org/calc'>" +
            "<s:element name='Add'><s:complexType><s:sequence><s:element name='a' type='s:int'/><s:element name='b' type='s:int'/></s:sequence></s:complexType></s:element>" +
            "<s:element name='AddResponse'><s:complexType><s:sequence><s:element name='AddResult' type='s:int'/></s:sequence></s:complexType></s:element>" +
            "<s:element name='GetCustomer'><s:complexType><s:sequence><s:element name='id' type='s:string' minOccurs='0'/></s:sequence></s:complexType></s:element>" +
            "<s:element name='GetCustomerResponse'><s:complexType><s:sequence><s:element name='GetCustomerResult' type='tns:Customer' minOccurs='0'/></s:sequence></s:complexType></s:element>" +
            "<s:complexType name='Customer'><s:sequence><s:element name='Name' type='s:string' minOccurs='0'/><s:element name='Level' type='tns:Level'/></s:sequence></s:complexType>" +
            "<s:simpleType name='Level'><s:restriction base='s:string'><s:enumeration value='Gold'/><s:enumeration value='Silver'/><s:enumeration value='Gold Plus'/></s:restriction></s:simpleType>" +
            "</s:schema>";

        [Fact]
        public void WsdlAdapterReadsTheServiceItsContractsAndFunctions()
        {
            string wsdl = Write("service/calc.wsdl", CalcWsdl);
            Write("service/calc.xsd", CalcXsd);
            Catalog catalog = MakeCatalog("Services", "Calc");

            using (ScanControl control = Scan(catalog, Register("WSDL Adapter"), args => args.CustomProperties["WSDLAddress"] = wsdl))
            {
                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.Equal(ScanControl.ScanJobCompletionStatus.Completion_Status_Success, finished);
            }

            MetadataObject service = Objects("Services", "Calc", "Web Service Object").Single();
            Assert.Equal("Calc", service.Name);
            List<MetadataObject> functions = Objects("Services", "Calc", "Function Object");
            Assert.Equal(new[] { "Add", "GetCustomer" }, functions.Select(o => o.Name));
            Assert.All(functions, f => Assert.Equal(service.ID, f.ParentId));
            Assert.Equal(new[] { "a", "b", "id" }, Objects("Services", "Calc", "Parameter Object").Select(o => o.Name));
            Assert.Equal(new[] { "Customer", "int" }, Objects("Services", "Calc", "Return Object").Select(o => o.Name));
            Assert.Equal(new[] { "Customer", "Level" }, Objects("Services", "Calc", "Contract Object").Select(o => o.Name));
            // "Gold Plus" is no identifier: its member is GoldPlus, under an XmlEnum attribute.
            Assert.Equal(new[] { "Gold", "GoldPlus", "Level", "Name", "Silver" }, Objects("Services", "Calc", "Contract Member Object").Select(o => o.Name));
        }

        [Fact]
        public void AnAdapterThatAbortsEndsTheScanWithErrors()
        {
            Catalog catalog = MakeCatalog("FileShare", "Empty");

            // No folder to scan: the File adapter reports the abort and returns -1.
            using (ScanControl control = Scan(catalog, Register("File Adapter"), args => args.CustomProperties["FileExtensions"] = "*.txt"))
            {
                Assert.Equal(new[] { "1:Aborting: Directory list is empty!" }, errors);
                Assert.Equal(ScanControl.ScanJobCompletionStatus.Completion_Status_Errors, finished);
                Assert.Equal(ScannerBaseNet.ScanningStatus.Errors, control.ScanStatus);
            }
        }

        [Fact]
        public void WsdlAdapterRejectsAFileThatIsNotWsdl()
        {
            string notWsdl = Write("service/calc.xsd", CalcXsd);
            Catalog catalog = MakeCatalog("Services", "Calc");

            using (ScanControl control = Scan(catalog, Register("WSDL Adapter"), args => args.CustomProperties["WSDLAddress"] = notWsdl))
            {
                Assert.Contains(messages, m => m.Contains("WSDL is not valid"));
                Assert.Single(errors);
                Assert.Equal(ScanControl.ScanJobCompletionStatus.Completion_Status_Warnings, finished);
            }
            Assert.Empty(Objects("Services", "Calc", "Web Service Object"));
        }
    }
}
