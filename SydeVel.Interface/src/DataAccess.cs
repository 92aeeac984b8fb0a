using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using SydeVel.API;
using SydeVel.MetaModel;

namespace SydeVel.Interface
{
    /// <summary>
    /// Repository reads shaped for the Studio's pickers: category trees as bTreeNodes (the node's
    /// oObject holds the Category, or the Domain of the root), and the default browser's path.
    /// </summary>
    public static class DataAccess
    {
        // Indexes in the pickers' image lists (CategoryPicker, CategoriesCrumbBarPicker).
        private const int RootImageIndex = 35;
        private const int CategoryImageIndex = 36;

        /// <summary>
        /// The root node of a category picker: a Domain of the given type (ID 0, so expanding it asks
        /// for the top-level categories again), with the top-level categories of that type below it.
        /// </summary>
        public static TreeNode GetRootCategoriesPickerTreeNode(DomainMappingTypes Type, RepositoryQueryResultArgs ResultsMode)
        {
            string name;
            switch (Type)
            {
                case DomainMappingTypes.ObjectType:
                    name = "Repository Object Types";
                    break;
                case DomainMappingTypes.MetadataSource:
                    name = "Repository Metadata Sources";
                    break;
                case DomainMappingTypes.LineageGroup:
                    name = "Repository Lineage Groups";
                    break;
                default:
                    name = "Repository Categories";
                    break;
            }

            bTreeNode rootNode = new bTreeNode(name, RootImageIndex, new Domain(name, Type));
            AddCategoryNodes(rootNode, Type, 0, ResultsMode);
            return rootNode;
        }

        /// <summary>
        /// A container node whose children are the categories of the given type directly under
        /// ParentId (0 for the top level).
        /// </summary>
        public static TreeNode GetSubCategoriesTreeNode(DomainMappingTypes Type, long ParentId, RepositoryQueryResultArgs ResultsMode)
        {
            bTreeNode containerNode = new bTreeNode();
            AddCategoryNodes(containerNode, Type, ParentId, ResultsMode);
            return containerNode;
        }

        private static void AddCategoryNodes(TreeNode ParentNode, DomainMappingTypes Type, long ParentId, RepositoryQueryResultArgs ResultsMode)
        {
            Repository r = new Repository();
            Categories categories = r.GetDistinctCategoriesByType(Type, ParentId, ResultsMode);

            foreach (Category category in categories)
            {
                ParentNode.Nodes.Add(new bTreeNode(category.Name, CategoryImageIndex, category));
            }
        }

        /// <summary>
        /// The program that opens http links: the command registered for the http scheme (Windows),
        /// else Debian's sensible-browser, else xdg-open.
        /// </summary>
        public static string GetDefaultBrowserPath()
        {
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command", false);
            if (key != null)
            {
                // The command is either "C:\path\browser.exe" -args "%1" or C:\path\browser.exe -args.
                string command = Convert.ToString(key.GetValue(null)).Trim();
                key.Close();
                if (command.StartsWith("\""))
                {
                    int end = command.IndexOf('"', 1);
                    if (end > 1)
                    {
                        return command.Substring(1, end - 1);
                    }
                }
                else if (command.Length > 0)
                {
                    return command.Split(' ')[0];
                }
            }

            if (File.Exists("/usr/bin/sensible-browser"))
            {
                return "/usr/bin/sensible-browser";
            }
            return "xdg-open";
        }
    }
}
