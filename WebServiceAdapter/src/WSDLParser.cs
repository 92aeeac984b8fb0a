/*
 * Turns a WSDL document, read from a local path or an http/https address, into a small tree of
 * WebService, Function, Parameter and Contract objects. GetWebService reads and checks the WSDL
 * and pulls in the schemas it imports through ImportSchema. ServiceDescriptionImporter then
 * generates server-style C# through CodeDOM, and NRefactory parses that text. The resulting syntax
 * tree is walked to find the class deriving from System.Web.Services.WebService and every other
 * top-level type. The base path set at the start is shared state that ImportSchema reads and may
 * move up the directory tree. Failures are reported through ErrorEvent instead of being thrown,
 * and the call then returns null.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Security.Permissions;
using ICSharpCode.NRefactory.CSharp;
using ICSharpCode.NRefactory.CSharp.Resolver;
using ICSharpCode.NRefactory.CSharp.TypeSystem;
using ICSharpCode.NRefactory.TypeSystem;
using ICSharpCode.NRefactory;

namespace WebServiceAdapter
{
    /// <summary>
    /// Base class for metadata entries
    /// </summary>
    class BaseType
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Instances display by their Name, so the text taken from the generated code is what shows
        /// up wherever one is printed.
        /// </summary>
        override public string ToString()
        {
            return Name;
        }
    } // end of class BaseType

    /// <summary>
    /// Represent a web services "class"
    /// </summary>
    class BaseMember : BaseType
    {
        /// <summary>
        /// Holds the member's type as a BaseType whose Name is the C# type text copied from the
        /// generated code, e.g. "string" or "int".
        /// </summary>
        private BaseType type;
        public BaseType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
    } // end of class BaseMember

    /// <summary>
    /// Represents a function parameter
    /// </summary>
    class Parameter : BaseMember
    {
    } // end of class Parameter

    /// <summary>
    /// Represents a function return value
    /// </summary>
    class ReturnType : BaseType
    {
    } // end of class ReturnType

    /// <summary>
    /// Represents a web service contract
    /// </summary>
    class Contract : BaseType
    {
        /// <summary>
        /// Filled by GetWebService with both the properties of a generated class and the members of
        /// a generated enum.
        /// </summary>
        private List<BaseMember> members;
        public List<BaseMember> Members
        {
            get { return this.members; }
            set { this.members = value; }
        }

        public Contract() : base()
        {
            this.Members = new List<BaseMember>();
        }
    } // end of class Contract

    /// <summary>
    /// Represents a function
    /// </summary>
    class Function : BaseType
    {
        /// <summary>
        /// Wraps the text of the method's return type; the Function's own Name is the identifier
        /// that follows that type in the syntax tree.
        /// </summary>
        private ReturnType returns;
        public ReturnType Return
        {
            get { return this.returns; }
            set { this.returns = value; }
        }
        private List<Parameter> parameters;
        public List<Parameter> Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }

        public Function() : base()
        {
            this.Parameters = new List<Parameter>();
        }
    } // end of class Fucntion

    /// <summary>
    /// Represents a web service
    /// </summary>
    class WebService : BaseType
    {
        /// <summary>
        /// One entry per method declared directly in the generated service class.
        /// </summary>
        private List<Function> functions;
        public List<Function> Functions
        {
            get { return this.functions; }
            set { this.functions = value; }
        }

        /// <summary>
        /// One entry per remaining top-level generated type, classes and enums alike.
        /// </summary>
        private List<Contract> contracts;
        public List<Contract> Contracts
        {
            get { return this.contracts; }
            set { this.contracts = value; }
        }

        public WebService() : base()
        {
            this.Functions = new List<Function>();
            this.Contracts = new List<Contract>();
        }
    } // end of class WebService

    /// <summary>
    /// Parses web service WSDL
    /// </summary>
    internal class WSDLParser
    {
        /// <summary>
        /// Raised for every caught failure; with no subscriber OnErrorEvent drops the error, and
        /// the caller only sees a null or partial result.
        /// </summary>
        public event ErrorEventHandler ErrorEvent;
        private void OnErrorEvent(ErrorEventArgs args)
        {
            if (ErrorEvent != null)
            {
                ErrorEvent(this, args);
            }
        }

        /// <summary>
        /// Set by GetWebService before any schema import. It holds the directory of a local WSDL or
        /// the full URL of a remote one. ImportSchema resolves relative locations against it and
        /// may overwrite it while searching parent directories, so later imports in the same call
        /// start from the updated value.
        /// </summary>
        private string mBasePath;

        /// <summary>
        /// Loaded once per process on the first read of Value and shared by every parser; it
        /// supplies the type definitions that the compilation in SourceCodeToWebService references.
        /// </summary>
        static Lazy<IList<IUnresolvedAssembly>> builtInLibs = new Lazy<IList<IUnresolvedAssembly>>(delegate {
            var assemblies = new [] {
                typeof(object).Assembly, // mscorlib
                typeof(Uri).Assembly, // System.dll
                typeof(System.Linq.Enumerable).Assembly, // System.Core.dll
                typeof(IProjectContent).Assembly // ICSharpCode.NRefactory.dll
            };
            
            var projectContents = new IUnresolvedAssembly[assemblies.Length];
            var sw = System.Diagnostics.Stopwatch.StartNew();
            // Each parallel iteration writes only its own slot of the array, so the four loads
            // need no locking.
            System.Threading.Tasks.Parallel.For (0, assemblies.Length, delegate (int i) {
                var timer = System.Diagnostics.Stopwatch.StartNew();
                var loader = new CecilLoader();
                projectContents[i] = loader.LoadAssemblyFile(assemblies[i].Location);
            });
            return projectContents;
        });


        /// <summary>
        /// Constructor
        /// </summary>
        public WSDLParser()
        {
        }

        /// <summary>
        /// Retrieves a WSDL from a web service, and parses it into a class structure
        /// </summary>
        /// <param name="url">WSDL URL</param>
        /// <returns>Web Service instance</returns>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public WebService GetWebService(string url)
        {
            if (!url.ToUpper().Contains("HTTP://") && !url.ToUpper().Contains("HTTPS://"))
            {
                mBasePath = Path.GetDirectoryName(url);
            }
            else
            {
                mBasePath = url;
            }

            XmlReader reader = null;
            try
            {
                // Create throws for a missing file or an unreachable address; the failure is
                // reported and the null reader ends the call just below.
                reader = XmlReader.Create(url);
            }
            catch (Exception ex)
            {
                OnErrorEvent(new System.IO.ErrorEventArgs(ex));
            }

            if (null == reader)
            {
                return null;
            }

            // CanRead checks that the document is a WSDL definitions document before Read parses
            // it.
            if (!ServiceDescription.CanRead(reader))
            {
                OnErrorEvent(new System.IO.ErrorEventArgs(new ApplicationException("WSDL is not valid")));
                return null;
            }

            ServiceDescription serviceDescription = ServiceDescription.Read(reader);
            ServiceDescriptionImporter serviceImporter = new ServiceDescriptionImporter();
            serviceImporter.AddServiceDescription(serviceDescription, null, null);
            // Each embedded schema is handled on its own; a failure in one is reported and the
            // loop moves on, so code generation may run with an incomplete schema set.
            foreach (XmlSchema schema in serviceDescription.Types.Schemas)
            {
                try
                {
                    ImportSchema(serviceImporter, schema);
                }
                catch (Exception ex)
                {
                    OnErrorEvent(new System.IO.ErrorEventArgs(ex));
                }
            }
            // Server style makes the importer emit an abstract class deriving from
            // System.Web.Services.WebService, which GetWebServiceNode looks for;
            // GenerateProperties makes data types expose properties, which become contract
            // members.
            serviceImporter.Style = ServiceDescriptionImportStyle.Server;
            serviceImporter.CodeGenerationOptions = CodeGenerationOptions.GenerateProperties;

            string sourceCode = null;
            try
            {
                sourceCode = GetSourceCode(serviceImporter);
            }
            catch (Exception ex)
            {
                OnErrorEvent(new System.IO.ErrorEventArgs(ex));
            }

            // An empty result means generation failed or threw, and the error has already been
            // reported.
            if (string.IsNullOrEmpty(sourceCode))
            {
                return null;
            }
            WebService results = null;
            try
            {
                results = SourceCodeToWebService(sourceCode);
            }
            catch (Exception ex)
            {
                OnErrorEvent(new System.IO.ErrorEventArgs(ex));
            }
            return results;
        }

        /// <summary>
        /// Uses NRefactory C# syntax parser to parse CodeDOM generated code into parse tree
        /// </summary>
        /// <param name="sourceCode">Source code string</param>
        /// <returns>WebService instance</returns>
        private WebService SourceCodeToWebService(string sourceCode)
        {
            CSharpParser parser = new CSharpParser();
            // The file name only labels the parse tree.
            SyntaxTree syntaxTree = parser.Parse(sourceCode, "service.cs");
            CSharpUnresolvedFile parsedFile = syntaxTree.ToTypeSystem();
            IProjectContent project = new CSharpProjectContent();
            // The parsed file and the built-in assemblies form a project whose compilation is
            // needed to construct the resolver.
            project = project.AddOrUpdateFiles(new[] { parsedFile });
            project = project.AddAssemblyReferences(builtInLibs.Value);
            ICompilation compilation = project.CreateCompilation();
            
            CSharpAstResolver resolver = new CSharpAstResolver(compilation, syntaxTree, parsedFile);
            // Only the root node is used afterwards, so the walk below works on syntax alone.
            AstNode rootNode = resolver.RootNode;

            // first we get all "ClassDeclaration" nodes, at this point, there's only a few of these in the list
            List<AstNode> typeNodes = GetTypeNodes(rootNode);

            // next, we determine if one of those class nodes is derived from System.Web.Services.WebService
            WebService results = GetWebService(typeNodes); // this removes class nodes from the typeNodes array if matched one of above
            return results;
        }

        /// <summary>
        /// Uses CodeDOM to generate source
        /// </summary>
        /// <param name="serviceImporter">ServiceDescriptionImporter instance</param>
        /// <returns>Source code string</returns>
        private string GetSourceCode(ServiceDescriptionImporter serviceImporter)
        {
             // The namespace has no name, so the C# generator emits the types at top level, which
             // is what lets GetTypeNodes find them as direct children of the root.
             System.CodeDom.CodeNamespace codeNamespace = new System.CodeDom.CodeNamespace();
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(codeNamespace);
            ServiceDescriptionImportWarnings importWarnings = serviceImporter.Import(codeNamespace, unit);
            if (0 > importWarnings)
            {
                return importWarnings.ToString();
            }
            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);
            System.CodeDom.Compiler.CodeDomProvider codeDomProvider = CodeDomProvider.CreateProvider("CSharp");
            codeDomProvider.GenerateCodeFromCompileUnit(unit, sw, new System.CodeDom.Compiler.CodeGeneratorOptions());

            // The StringWriter writes into sb, so the generated text is read back from the
            // builder.
            return sb.ToString();
        }

        /// <summary>
        /// Takes parsed syntax tree on input and uses it to construct WebService structure
        /// </summary>
        /// <param name="typeNodes">List of AstNodes (normally Declaration nodes)</param>
        /// <returns></returns>
        private WebService GetWebService(List<AstNode> typeNodes)
        {
            // Created first so that a WSDL without a recognizable service class still yields an
            // empty, non-null WebService.
            WebService results = new WebService();

            // GetWebServiceNode removes the matched node from typeNodes, so the contract loop
            // below only sees the other types; for example, three types including the service
            // class yield two contracts.
            AstNode webServiceNode = GetWebServiceNode(typeNodes);
            if (null == webServiceNode)
            {
                return results;
            }

            foreach (AstNode child in webServiceNode.Children)
            {
                // Only direct children are examined: the identifier gives the class name and each
                // method declaration gives a Function; fields, properties and nested types of the
                // service class are not collected.
                if (typeof(Identifier) == child.GetType())
                {
                    results.Name = child.GetText();
                }
                else if (typeof(MethodDeclaration) == child.GetType())
                {
                    results.Functions.Add(GetFunction(child));
                }
            }

            foreach (AstNode childNode in typeNodes)
            {
                Contract contract = new Contract();
                foreach (AstNode child in childNode.Children)
                {
                    if (typeof(Identifier) == child.GetType())
                    {
                        contract.Name = child.GetText();
                    }
                    if (typeof(ICSharpCode.NRefactory.CSharp.PropertyDeclaration) == child.GetType())
                    {
                        // The property's type text is copied as written, e.g. "string[]" for an
                        // array property.
                        contract.Members.Add(new BaseMember() { Name = ((EntityDeclaration)child).Name, Type = new BaseType() { Name = ((EntityDeclaration)child).ReturnType.GetText() } });
                    }
                    if (typeof(EnumMemberDeclaration) == child.GetType())
                    {
                        // Enum members carry no declared type in the syntax tree, so they are
                        // recorded with the type name "int".
                        contract.Members.Add(new BaseMember() { Name = ((EntityDeclaration)child).Name, Type = new BaseType() { Name = "int" } });
                    }
                }
                results.Contracts.Add(contract);
            }
            return results;
        }

        /// <summary>
        /// Gets all ClassDeclaration nodes
        /// </summary>
        /// <param name="rootNode">Root AstNode</param>
        /// <returns>List of AstNode (ClassDeclaration)</returns>
        private List<AstNode> GetTypeNodes(AstNode rootNode)
        {
            // Only direct children of the root are scanned, so a type declared inside a namespace
            // block would not be found.
            List<AstNode> typeNodes = new List<AstNode>();
            foreach (AstNode child in rootNode.Children)
            {
                if (!(NodeType.TypeDeclaration == child.NodeType))
                {
                    continue;
                }
                typeNodes.Add(child);
            }
            return typeNodes;
        }

        /// <summary>
        /// Selects class declare node derived from System.Web.Services.WebService class
        /// </summary>
        /// <param name="nodes">Class declare nodes</param>
        /// <returns>AstNode (ClassDeclaration)</returns>
        private AstNode GetWebServiceNode(List<AstNode> nodes)
        {
            AstNode type = null;
            // Candidates are checked in order, and the search stops at the first class whose base
            // type reads System.Web.Services.WebService in any letter case.
            for (int t = 0; t < nodes.Count; t++)
            {
                bool foundType = false;
                AstNode node = nodes[t];
                foreach (AstNode child in node.Children)
                {
                    // Looks for the "class" keyword token among the children; enums carry a
                    // different keyword token and never match.
                    if (typeof(CSharpTokenNode) != child.GetType())
                    {
                        continue;
                    }
                    if ("CLASS" != ((TokenRole)child.Role).Token.ToUpper())
                    {
                        continue;
                    }
                    // From the keyword, three siblings along are the name, the colon and then the
                    // first base type; for "public abstract class Svc :
                    // System.Web.Services.WebService" this lands on the base type reference.
                    AstNode nextAncestor = child.NextSibling.NextSibling.NextSibling;
                    if ("SYSTEM.WEB.SERVICES.WEBSERVICE" == nextAncestor.GetText().ToUpper())
                    {
                        type = node;
                        // Both loops exit right after the removal, so the list is not walked again
                        // after it changes.
                        nodes.Remove(node);
                        foundType = true;
                        break;
                    }
                }
                if (foundType)
                {
                    break;
                }
            }
            return type;
        }

        /// <summary>
        /// Constructs a Function from a MethodDeclaration
        /// </summary>
        /// <param name="funcNode">MethodDeclaration AstNode instance</param>
        /// <returns>Function instance</returns>
        private Function GetFunction(AstNode funcNode)
        {
            // For "public abstract int Add(int a, int b)" this yields Return "int", Name "Add" and
            // parameters a and b of type "int", taking each name from the node right after its
            // type reference.
            Function result = new Function();
            foreach (AstNode child in funcNode.Children)
            {
                // The return type is the only direct type reference child of a method declaration,
                // so this runs once and sets both the return type and the name.
                if (NodeType.TypeReference == child.NodeType)
                {
                    result.Return = new ReturnType() { Name = child.GetText() };
                    result.Name = child.NextSibling.GetText();
                }
                // Within each parameter declaration, the type reference is followed by the
                // parameter's name identifier.
                if (typeof(ICSharpCode.NRefactory.CSharp.ParameterDeclaration) == child.GetType())
                {
                    foreach (AstNode symbol in child.Children)
                    {
                        if (NodeType.TypeReference == symbol.NodeType)
                        {
                            Parameter parameter = new Parameter();
                            parameter.Type = new BaseType() { Name = symbol.GetText() };
                            parameter.Name = symbol.NextSibling.GetText();
                            result.Parameters.Add(parameter);
                        }
                    }
                }
            }                
            return result;
        }

        /// <summary>
        /// Imports XML schema includes that are pointed to relative paths
        /// </summary>
        /// <param name="serviceImporter"></param>
        /// <param name="schema"></param>
        private void ImportSchema(ServiceDescriptionImporter serviceImporter, XmlSchema schema)
        {
            // Only import entries are followed; include and redefine entries fail the type check
            // and are skipped.
            foreach (XmlSchemaObject includeObj in schema.Includes)
            {
                if (!(includeObj is XmlSchemaImport))
                {
                    continue;
                }

                string location = ((XmlSchemaImport)includeObj).SchemaLocation;
                if (string.IsNullOrEmpty(location))
                {
                    continue;
                }
                if (null != mBasePath && mBasePath.Contains("://") && !location.Contains("://"))
                {
                    // relative location of a remote WSDL, resolve it against the WSDL URL
                    location = new Uri(new Uri(mBasePath), location).AbsoluteUri;
                }
                else if (!location.ToUpper().Contains("HTTP://") && !location.ToUpper().Contains("HTTPS://"))
                {
                    // this is a relative path name, we'll try to make it into a full path name
                    location = Path.GetFullPath(Path.Combine(mBasePath, location));
                    // While the file is missing, the search climbs one directory per pass and
                    // scans that whole subtree for the same file name, keeping the last match. For
                    // example, with base C:\a\b the first pass searches every folder under C:\a.
                    // Reaching the root, where ".." resolves to itself, throws
                    // FileNotFoundException.
                    while (!File.Exists(location))
                    {
                        string parentPath = Path.GetFullPath(Path.Combine(mBasePath, ".."));
                        if (parentPath == mBasePath)
                        {
                            throw new FileNotFoundException("Schema file not found", location);
                        }
                        mBasePath = parentPath;

                        // try to find base file name
                        string fileName = Path.GetFileName(location);
                        bool foundFileName = false; 
                        foreach (string filePath in Directory.GetFiles(mBasePath, fileName, SearchOption.AllDirectories))
                        {
                            foundFileName = true;
                            location = filePath;
                            mBasePath = Path.GetDirectoryName(location);
                        }

                        if (foundFileName)
                        {
                            break;
                        }

                        location = Path.Combine(mBasePath, fileName);
                    }
                }
                // Each resolved schema is added to the importer's set so its types appear in the
                // generated code.
                XmlReader reader = XmlReader.Create(location);
                XmlSchema xsd = XmlSchema.Read(reader, null);

                serviceImporter.Schemas.Add(xsd);
                // Recurses into the new schema's own imports, using the base path as it stands
                // after any search above.
                if (0 < xsd.Includes.Count)
                {
                    ImportSchema(serviceImporter, xsd);
                }
            }
        }

    } // end of class WSDLParser
} // end of namespace WebServiceAdapter
