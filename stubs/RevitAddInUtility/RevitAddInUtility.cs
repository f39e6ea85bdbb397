// Stand-in for Revit's own RevitAddInUtility.dll (namespace Autodesk.RevitAddIns), which ships
// with Revit and is served by no package registry. It holds only the members that AddOnInstaller
// calls: SaveAs writes the .addin manifest that Revit reads, and Revit 2012 counts as installed
// when its all-users add-in folder exists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Autodesk.RevitAddIns
{
    public enum LanguageType
    {
        Unknown,
        English_USA,
        Russian
    }

    public enum RevitVersion
    {
        Revit2012
    }

    public abstract class RevitAddInItem
    {
        protected RevitAddInItem(string assembly, Guid addInId, string fullClassName, string vendorId)
        {
            Assembly = assembly;
            AddInId = addInId;
            FullClassName = fullClassName;
            VendorId = vendorId;
        }

        public string Assembly { get; set; }
        public Guid AddInId { get; set; }
        public string FullClassName { get; set; }
        public string VendorId { get; set; }

        protected XElement ToXml(string type, params object[] values)
        {
            return new XElement("AddIn", new XAttribute("Type", type), values,
                Value("Assembly", Assembly), Value("AddInId", AddInId), Value("FullClassName", FullClassName), Value("VendorId", VendorId));
        }

        protected static XElement Value(string name, object value)
        {
            return value == null ? null : new XElement(name, value);
        }
    }

    public class RevitAddInApplication : RevitAddInItem
    {
        public RevitAddInApplication(string name, string assembly, Guid addInId, string fullClassName, string vendorId)
            : base(assembly, addInId, fullClassName, vendorId)
        {
            Name = name;
        }

        public string Name { get; set; }

        internal XElement ToXml()
        {
            return ToXml("Application", Value("Name", Name));
        }
    }

    public class RevitAddInCommand : RevitAddInItem
    {
        public RevitAddInCommand(string assembly, Guid addInId, string fullClassName, string vendorId)
            : base(assembly, addInId, fullClassName, vendorId)
        {
        }

        public string Text { get; set; }
        public string Description { get; set; }
        public string LongDescription { get; set; }
        public string AvailabilityClassName { get; set; }
        public LanguageType LanguageType { get; set; }

        internal XElement ToXml()
        {
            return ToXml("Command", Value("Text", Text), Value("Description", Description), Value("LongDescription", LongDescription),
                Value("AvailabilityClassName", AvailabilityClassName), Value("LanguageType", LanguageType));
        }
    }

    public class RevitAddInManifest
    {
        public RevitAddInManifest()
        {
            AddInApplications = new List<RevitAddInApplication>();
            AddInCommands = new List<RevitAddInCommand>();
        }

        public List<RevitAddInApplication> AddInApplications { get; private set; }
        public List<RevitAddInCommand> AddInCommands { get; private set; }

        public void SaveAs(string path)
        {
            XElement root = new XElement("RevitAddIns");
            foreach (RevitAddInApplication app in AddInApplications)
            {
                root.Add(app.ToXml());
            }
            foreach (RevitAddInCommand comm in AddInCommands)
            {
                root.Add(comm.ToXml());
            }
            new XDocument(root).Save(path);
        }
    }

    public class RevitProduct
    {
        internal RevitProduct(RevitVersion version, string allUsersAddInFolder)
        {
            Version = version;
            AllUsersAddInFolder = allUsersAddInFolder;
        }

        public RevitVersion Version { get; private set; }
        public string AllUsersAddInFolder { get; private set; }
    }

    public static class RevitProductUtility
    {
        /// <summary>
        /// This stub reports only Revit 2012, and only when that year's all-users add-in folder
        /// exists. The real utility looks up each installed Revit product instead.
        /// </summary>
        public static List<RevitProduct> GetAllInstalledRevitProducts()
        {
            List<RevitProduct> products = new List<RevitProduct>();
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Autodesk", "Revit", "Addins", "2012");
            if (Directory.Exists(folder))
            {
                products.Add(new RevitProduct(RevitVersion.Revit2012, folder));
            }
            return products;
        }
    }
}
