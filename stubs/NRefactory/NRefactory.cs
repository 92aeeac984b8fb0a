// Stand-in for ICSharpCode.NRefactory (C# parser, syntax tree and type system), which NuGet does not
// serve. It hands on to Roslyn (Microsoft.CodeAnalysis.CSharp): the source is parsed by Roslyn and
// given back as an NRefactory-shaped tree, with the members the WSDL adapter (WebServiceAdapter WSDLParser) calls.
// As in NRefactory, a type's base list and a method's parameter list are flat children of the
// declaration (":" token, base types; "(" token, parameters, ")" token), keywords are token nodes
// with a TokenRole, modifiers are CSharpModifierToken nodes, names are Identifier nodes and types
// are TypeReference nodes. Comments are not part of the tree.
using System.Collections.Generic;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

namespace ICSharpCode.NRefactory
{
    /// <summary>The role a node plays in its parent.</summary>
    public class Role
    {
        public string Name { get; private set; }

        public Role(string name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace ICSharpCode.NRefactory.CSharp
{
    using ICSharpCode.NRefactory.CSharp.TypeSystem;

    public enum NodeType
    {
        Unknown,
        TypeReference,
        TypeDeclaration,
        Member,
        Token
    }

    /// <summary>The role of a token node: the token's text.</summary>
    public class TokenRole : Role
    {
        public string Token { get; private set; }

        public TokenRole(string token) : base(token)
        {
            Token = token;
        }
    }

    public class AstNode
    {
        private readonly List<AstNode> children = new List<AstNode>();
        private readonly string text;

        internal AstNode(NodeType nodeType, Role role, string text)
        {
            NodeType = nodeType;
            Role = role;
            this.text = text;
        }

        public NodeType NodeType { get; private set; }
        public Role Role { get; private set; }
        public AstNode Parent { get; private set; }
        public AstNode NextSibling { get; private set; }

        public IEnumerable<AstNode> Children
        {
            get { return children; }
        }

        /// <summary>The node's source text, without the comments and white space around it.</summary>
        public string GetText()
        {
            return text;
        }

        internal void AddChild(AstNode child)
        {
            if (children.Count > 0)
                children[children.Count - 1].NextSibling = child;
            child.Parent = this;
            children.Add(child);
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class CSharpTokenNode : AstNode
    {
        internal CSharpTokenNode(Role role, string text) : base(NodeType.Token, role, text) { }
    }

    public class CSharpModifierToken : CSharpTokenNode
    {
        internal CSharpModifierToken(string text) : base(new Role("Modifier"), text) { }
    }

    public class Identifier : AstNode
    {
        internal Identifier(string name) : base(NodeType.Token, new Role("Identifier"), name) { }

        public string Name
        {
            get { return GetText(); }
        }
    }

    public class AstType : AstNode
    {
        internal AstType(string text) : base(NodeType.TypeReference, new Role("Type"), text) { }
    }

    public class TypeDeclaration : AstNode
    {
        internal TypeDeclaration(string text) : base(NodeType.TypeDeclaration, new Role("TypeMember"), text) { }
    }

    /// <summary>A member declaration: its name and its (return) type.</summary>
    public class EntityDeclaration : AstNode
    {
        internal EntityDeclaration(string text) : base(NodeType.Member, new Role("TypeMember"), text) { }

        public string Name
        {
            get { return Children.OfType<Identifier>().Select(i => i.Name).FirstOrDefault(); }
        }

        public AstType ReturnType
        {
            get { return Children.OfType<AstType>().FirstOrDefault(); }
        }
    }

    public class MethodDeclaration : EntityDeclaration
    {
        internal MethodDeclaration(string text) : base(text) { }
    }

    public class PropertyDeclaration : EntityDeclaration
    {
        internal PropertyDeclaration(string text) : base(text) { }
    }

    public class EnumMemberDeclaration : EntityDeclaration
    {
        internal EnumMemberDeclaration(string text) : base(text) { }
    }

    public class ParameterDeclaration : AstNode
    {
        internal ParameterDeclaration(string text) : base(NodeType.Unknown, new Role("Parameter"), text) { }
    }

    /// <summary>A parsed file: the root of the tree.</summary>
    public class SyntaxTree : AstNode
    {
        internal SyntaxTree(Microsoft.CodeAnalysis.SyntaxTree roslynTree, string fileName) : base(NodeType.Unknown, new Role("Root"), roslynTree.GetRoot().ToString())
        {
            RoslynTree = roslynTree;
            FileName = fileName;
        }

        internal Microsoft.CodeAnalysis.SyntaxTree RoslynTree { get; private set; }
        public string FileName { get; private set; }

        public CSharpUnresolvedFile ToTypeSystem()
        {
            return new CSharpUnresolvedFile(this);
        }
    }

    public class CSharpParser
    {
        private static readonly HashSet<SyntaxKind> ModifierKinds = new HashSet<SyntaxKind> {
            SyntaxKind.PublicKeyword, SyntaxKind.PrivateKeyword, SyntaxKind.ProtectedKeyword, SyntaxKind.InternalKeyword,
            SyntaxKind.StaticKeyword, SyntaxKind.AbstractKeyword, SyntaxKind.VirtualKeyword, SyntaxKind.OverrideKeyword,
            SyntaxKind.SealedKeyword, SyntaxKind.PartialKeyword, SyntaxKind.ReadOnlyKeyword, SyntaxKind.ConstKeyword,
            SyntaxKind.ExternKeyword, SyntaxKind.NewKeyword, SyntaxKind.UnsafeKeyword, SyntaxKind.VolatileKeyword,
            SyntaxKind.AsyncKeyword };

        public SyntaxTree Parse(string program, string fileName)
        {
            Microsoft.CodeAnalysis.SyntaxTree roslynTree = CSharpSyntaxTree.ParseText(program, path: fileName);
            SyntaxTree tree = new SyntaxTree(roslynTree, fileName);
            AddChildren(tree, roslynTree.GetRoot());
            return tree;
        }

        private static void AddChildren(AstNode parent, SyntaxNode node)
        {
            foreach (SyntaxNodeOrToken child in node.ChildNodesAndTokens())
            {
                if (child.IsToken)
                {
                    SyntaxToken token = child.AsToken();
                    if (token.IsKind(SyntaxKind.EndOfFileToken) || token.IsMissing)
                        continue;
                    if (token.IsKind(SyntaxKind.IdentifierToken))
                        parent.AddChild(new Identifier(token.ValueText));
                    else if (node is MemberDeclarationSyntax && ModifierKinds.Contains(token.Kind()))
                        parent.AddChild(new CSharpModifierToken(token.Text));
                    else
                        parent.AddChild(new CSharpTokenNode(new TokenRole(token.Text), token.Text));
                }
                else
                {
                    SyntaxNode childNode = child.AsNode();
                    if (childNode is BaseListSyntax || childNode is ParameterListSyntax || childNode is BaseTypeSyntax)
                        AddChildren(parent, childNode); // flat in NRefactory: ":" base types, "(" parameters ")"
                    else
                        parent.AddChild(Convert(childNode));
                }
            }
        }

        private static AstNode Convert(SyntaxNode node)
        {
            string text = node.ToString();
            AstNode result;
            if (node is TypeSyntax)
                result = new AstType(text);
            else if (node is BaseTypeDeclarationSyntax)
                result = new TypeDeclaration(text);
            else if (node is MethodDeclarationSyntax)
                result = new MethodDeclaration(text);
            else if (node is PropertyDeclarationSyntax)
                result = new PropertyDeclaration(text);
            else if (node is EnumMemberDeclarationSyntax)
                result = new EnumMemberDeclaration(text);
            else if (node is ParameterSyntax)
                result = new ParameterDeclaration(text);
            else if (node is MemberDeclarationSyntax)
                result = new EntityDeclaration(text);
            else
                result = new AstNode(NodeType.Unknown, new Role(node.Kind().ToString()), text);
            AddChildren(result, node);
            return result;
        }
    }

    public class CSharpProjectContent : ICSharpCode.NRefactory.TypeSystem.IProjectContent
    {
        private readonly List<CSharpUnresolvedFile> files = new List<CSharpUnresolvedFile>();
        private readonly List<ICSharpCode.NRefactory.TypeSystem.IUnresolvedAssembly> references = new List<ICSharpCode.NRefactory.TypeSystem.IUnresolvedAssembly>();

        public ICSharpCode.NRefactory.TypeSystem.IProjectContent AddOrUpdateFiles(IEnumerable<ICSharpCode.NRefactory.TypeSystem.IUnresolvedFile> newFiles)
        {
            CSharpProjectContent project = Copy();
            foreach (CSharpUnresolvedFile file in newFiles)
            {
                project.files.RemoveAll(f => f.FileName == file.FileName);
                project.files.Add(file);
            }
            return project;
        }

        public ICSharpCode.NRefactory.TypeSystem.IProjectContent AddAssemblyReferences(IEnumerable<ICSharpCode.NRefactory.TypeSystem.IUnresolvedAssembly> references)
        {
            CSharpProjectContent project = Copy();
            project.references.AddRange(references);
            return project;
        }

        public ICSharpCode.NRefactory.TypeSystem.ICompilation CreateCompilation()
        {
            return new ICSharpCode.NRefactory.TypeSystem.Compilation(CSharpCompilation.Create("project",
                files.Select(f => f.SyntaxTree.RoslynTree),
                references.Select(r => ((ICSharpCode.NRefactory.TypeSystem.UnresolvedAssembly)r).Reference)));
        }

        private CSharpProjectContent Copy()
        {
            CSharpProjectContent project = new CSharpProjectContent();
            project.files.AddRange(files);
            project.references.AddRange(references);
            return project;
        }
    }
}

namespace ICSharpCode.NRefactory.CSharp.TypeSystem
{
    public class CSharpUnresolvedFile : ICSharpCode.NRefactory.TypeSystem.IUnresolvedFile
    {
        internal CSharpUnresolvedFile(ICSharpCode.NRefactory.CSharp.SyntaxTree syntaxTree)
        {
            SyntaxTree = syntaxTree;
        }

        internal ICSharpCode.NRefactory.CSharp.SyntaxTree SyntaxTree { get; private set; }

        public string FileName
        {
            get { return SyntaxTree.FileName; }
        }
    }
}

namespace ICSharpCode.NRefactory.CSharp.Resolver
{
    using ICSharpCode.NRefactory.CSharp.TypeSystem;
    using ICSharpCode.NRefactory.TypeSystem;

    /// <summary>Resolves the nodes of a parsed file in a compilation; its root is the file's tree.</summary>
    public class CSharpAstResolver
    {
        public CSharpAstResolver(ICompilation compilation, ICSharpCode.NRefactory.CSharp.SyntaxTree rootNode, CSharpUnresolvedFile unresolvedFile)
        {
            RootNode = rootNode;
        }

        public AstNode RootNode { get; private set; }
    }
}

namespace ICSharpCode.NRefactory.TypeSystem
{
    public interface IUnresolvedFile
    {
        string FileName { get; }
    }

    public interface IUnresolvedAssembly
    {
        string Location { get; }
    }

    public interface ICompilation
    {
    }

    public interface IProjectContent
    {
        IProjectContent AddOrUpdateFiles(IEnumerable<IUnresolvedFile> newFiles);
        IProjectContent AddAssemblyReferences(IEnumerable<IUnresolvedAssembly> references);
        ICompilation CreateCompilation();
    }

    internal class UnresolvedAssembly : IUnresolvedAssembly
    {
        public string Location { get; set; }
        public MetadataReference Reference { get; set; }
    }

    /// <summary>A Roslyn compilation of the project's files and references.</summary>
    internal class Compilation : ICompilation
    {
        public Compilation(CSharpCompilation roslynCompilation)
        {
            RoslynCompilation = roslynCompilation;
        }

        public CSharpCompilation RoslynCompilation { get; private set; }
    }

    /// <summary>Loads an assembly file's metadata (NRefactory reads it with Mono.Cecil; here Roslyn does).</summary>
    public class CecilLoader
    {
        public IUnresolvedAssembly LoadAssemblyFile(string fileName)
        {
            return new UnresolvedAssembly { Location = fileName, Reference = MetadataReference.CreateFromFile(fileName) };
        }
    }
}
