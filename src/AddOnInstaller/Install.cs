/*
 * Builds and runs an installer for a Revit add-in assembly, in two modes chosen by the
 * constructor. Built from an add-on file, it reflects over the assembly to offer its external
 * applications and commands and lets the user pick files and folders. CreateInstaller then writes
 * a package with x32 and x64 folders that hold those files, this program, its localisation and a
 * generated Install.xml. Built from a language only, it reads Install.xml from the running
 * assembly's folder. StartInstalation then copies the listed items into a subfolder of the Revit
 * 2012 all-users add-in folder and writes an .addin manifest there. Progress and errors from every
 * copy go to one shared console control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.RevitAddIns;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Globalization;
using Localisation;

namespace Installer
{
    /// <summary>
    /// Holds both the authoring state (reflected add-in controls, selected files, editable
    /// description) and the installation state (settings read back from Install.xml); which fields
    /// are filled depends on the constructor used.
    /// </summary>
    public class Install
    {
        public string installFolder { get; set; }
        /// <summary>
        /// Vendor id stamped on every application and command this class creates or reloads.
        /// </summary>
        private static string _vendorId = "VNDR";
        /// <summary>
        /// Console messages are read from this manager in Lang_Load, using the culture picked by
        /// the installation constructor.
        /// </summary>
        private System.Resources.ResourceManager manager = new ResourceManager("Installer.Properties.Resources",
            System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Settings file name; CreateInstaller writes it into both package folders and
        /// LoadProperties reads it back at install time.
        /// </summary>
        private static string xmlFileName = "Install.xml";
        /// <summary>
        /// Language written into each command of the generated manifest; set only by the
        /// installation constructor.
        /// </summary>
        private LanguageType Lang = LanguageType.Unknown;
        public Local Language 
        {
            get; 
            private set; 
        }
        private CultureInfo cult;
        private static string installManifestFile = "Install.addin";
        /// <summary>
        /// Console shared by every Copy call and the manifest step; GetInstalationConsole exposes
        /// this same instance for display.
        /// </summary>
        InstallUserControl _instalConsole = new InstallUserControl();
        /// <summary>
        /// Names, relative to the installer folder, of the files and folders StartInstalation
        /// copies; filled from the Copy element of Install.xml.
        /// </summary>
        List<string> copyFiles = new List<string>();
        List<string> copyFolders = new List<string>();
        /// <summary>
        /// Localized message prefixes for the console, loaded by Lang_Load.
        /// </summary>
        private string copy_file;
        private string Lost_file;
        private string path_with_file;
        private string copy_dir;
        private string lost_dir;
        private string Inst_complite;
        private string addon_reg;
        public string Name 
        {
            get; 
            set;
        }
        /// <summary>
        /// Этот файл создается приложением установщиком и добавляется к файлу для Ревита, 
        /// если в файл будет добавлено хотя бы одно другое приложение, то это приложение будет проигнорированно.
        /// </summary>
        public string ManifestFileName { get; set; }
        /// <summary>
        /// Open handle on the description file; the editor or viewer reads and writes through it,
        /// and CreateInstaller closes it before copying the file.
        /// </summary>
        public FileStream Discription { get; set; }
        /// <summary>
        /// File name of the stored rich-text description, resolved per language through
        /// Language.GetPath.
        /// </summary>
        private static string DiscriptionFile = "Description.dsc";
        private FileInfo DiscriptionFileInfo;
        public string FolderName { get; set; }

        /// <summary>
        /// Destination folder for CreateInstaller; while it is null, the first read of CopyToDir
        /// asks the user for a folder.
        /// </summary>
        internal DirectoryInfo _copytoDir;
        public DirectoryInfo CopyToDir
        {
            get
            {
                // The folder dialog is shown only on the first read; the chosen path is cached, so
                // later reads, and any value set beforehand, skip the prompt.
                if (_copytoDir == null)
                {
                    FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                    browserDialog.ShowNewFolderButton = true;
                    browserDialog.ShowDialog();
                    _copytoDir = new DirectoryInfo(browserDialog.SelectedPath);
                }
                return _copytoDir;
                
            }
            set { _copytoDir = value; }
        }
        /// <summary>
        /// Install.xml as loaded by LoadProperties; CreateManifesFile reads the Manifest section
        /// from it, so it can only run after the installation constructor.
        /// </summary>
        XmlDocument xmlDocument;
        public FilesControl FilesList { get; private set; }
        public List<AppUserControl> Apps { get; private set; }
        public List<ComandUserControl> Comms { get; private set; }
        /// <summary>
        /// A DiscriptionUserControl in authoring mode and a DiscriptionViewerControl in
        /// installation mode, both bound to the Discription stream.
        /// </summary>
        public System.Windows.Controls.UserControl DescriptionControl { get; private set; }
        
        /// <summary>
        /// Authoring constructor: the add-on file is stored before scanning because NewApp and
        /// NewCommand put its full path into each add-in. The description file is opened before the
        /// editor is built on its stream.
        /// </summary>
        public Install(FileInfo file, Local language)
        {
            Language = new Local(Local.Language.English);
            Apps = new List<AppUserControl>();
            Comms = new List<ComandUserControl>();
            _file = file;
            Language = language;
            FilesList = new FilesControl(Local.GetFolder(Language.CorrentLang));
            // The file picker starts in the add-on's own folder.
            FilesList.Dir = new DirectoryInfo(_file.DirectoryName);
            Classes(_file.FullName);
            
            OpenOrCreateDiscript();
            DescriptionControl = new DiscriptionUserControl(Discription);
        }
        /// <summary>
        /// Метод открывает или создает файл дискрипшена в дирректоории установщика
        /// </summary>
        public void OpenOrCreateDiscript()
        {
            // Does nothing while no add-on file is known; otherwise any stream opened earlier is
            // closed first, so only one handle stays on the description file.
            if (_file != null)
            {
                if(Discription!= null)
                { 
                    Discription.Close(); 
                }
                string DescriptionPath = Language.GetPath(_file.DirectoryName, DiscriptionFile, Local.PathMode.Create);
                Discription = new FileStream(DescriptionPath, FileMode.OpenOrCreate);
                DiscriptionFileInfo = new FileInfo(DescriptionPath);
            }
        }

        private FileInfo _file;
        /// <summary>
        /// Installation constructor: the culture is chosen before Lang_Load reads the messages with
        /// it. LoadProperties runs before the viewer is built because it sets and reopens the
        /// Discription stream the viewer reads.
        /// </summary>
        public Install(Localisation.Local language)
        {
            Language = language;
            // Only the Russian UI maps to Russian; every other language falls back to US English
            // for both the messages and the manifest commands.
            if(Language.CorrentLang == Local.Language.Русский)
            {
                Lang = LanguageType.Russian;
                cult = new CultureInfo("ru-RU");
            }
            else
            {
                Lang = LanguageType.English_USA;
                cult = new CultureInfo("en-US");
            }
            Lang_Load();
            LoadProperties();

            DescriptionControl = new DiscriptionViewerControl(Discription);
        }
        
        /// <summary>
        /// Copies the console message texts out of the resources in the chosen culture;
        /// ResourceManager falls back to the neutral resources for keys that culture lacks.
        /// </summary>
        private void Lang_Load()
        {
            copy_file = manager.GetString("copy_file", cult);
            Lost_file = manager.GetString("Lost_file", cult);
            path_with_file = manager.GetString("path_with_file", cult);
            copy_dir = manager.GetString("copy_dir", cult);
            lost_dir = manager.GetString("lost_dir", cult);
            Inst_complite = manager.GetString("Inst_complite", cult);
            addon_reg = manager.GetString("addon_reg", cult);
        }
        /// <summary>
        /// Эта процедура проверяет классы в этой сборке, создает для каждого из них интерфейс сообразно его типу и заполняет списки интерфейсов для интерфейса IExternalCommandAvailability
        /// </summary>
        private bool Classes(string path)
        {
            // Clearing in place also empties the list already handed to command controls by an
            // earlier scan, since every control holds this same list object.
            AviabilityTypes.Clear();
            try
            {
                Assembly a = Assembly.LoadFrom(path);
                foreach (Type t in a.GetTypes())
                {
                    Type[] inter = t.GetInterfaces();
                    if (inter.Count()>0)
                    {
                        // Interfaces are matched by simple name only, and a type can land in
                        // several lists: a class implementing both IExternalCommand and
                        // IExternalCommandAvailability gets a command control and is also offered
                        // as an availability class.
                        if (inter.Any(i => i.Name == "IExternalApplication"))
                        {
                            Apps.Add(NewApp(t));
                        }
                        if (inter.Any(i => i.Name == "IExternalCommand"))
                        {
                            Comms.Add(NewCommand(t));
                        }
                        if(inter.Any(i => i.Name == "IExternalCommandAvailability"))
                        {
                            AviabilityTypes.Add(t);
                        }
                    }
                }
                // Every command control receives the same list of availability types found
                // anywhere in the assembly.
                foreach (ComandUserControl comCont in Comms)
                {
                    comCont.Aviability = AviabilityTypes;
                }
                return true;
            }
            catch (System.ArgumentNullException)
            {
                // A null or missing path gives false instead of throwing; other load or reflection
                // errors still propagate to the caller.
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                return false;
            }
        }
        /// <summary>
        /// Types implementing IExternalCommandAvailability; initialized with the field, so the list
        /// exists before the constructor calls Classes.
        /// </summary>
        List<Type> AviabilityTypes = new List<Type>();
        
        /// <summary>
        /// Starts each application with a fixed literal name and a fresh GUID, so every scan of the
        /// same assembly yields new add-in ids until they are saved to Install.xml.
        /// </summary>
        private AppUserControl NewApp(Type t)
        {
            RevitAddInApplication app = new RevitAddInApplication("Имя приложения", _file.FullName, Guid.NewGuid(), t.FullName, _vendorId);
            return new AppUserControl(app,Local.GetFolder(Language.CorrentLang));
        }
        
        /// <summary>
        /// Commands likewise get a fresh GUID on each scan and point at the add-on file's current
        /// full path; CreateManifesFile later replaces that path with the install location.
        /// </summary>
        private ComandUserControl NewCommand(Type t)
        {
            RevitAddInCommand comm = new RevitAddInCommand(_file.FullName, Guid.NewGuid(), t.FullName, _vendorId);
            return new ComandUserControl(comm,Local.GetFolder(Language.CorrentLang));
        }
        
        /// <summary>
        /// Создается документ
        /// </summary>
        private XmlDocument GetDocumentProp()
        {
            // Builds the Install.xml layout: Main holds Copy (File, Directory, ToFolder), then
            // Name, AddOnFile, ManifestFileName, and finally Manifest with App and command
            // entries. Only bare file and folder names are stored, because StartInstalation
            // resolves them against the installer's own folder.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement elMain = xmlDoc.CreateElement("Main");
            XmlElement elCopy = xmlDoc.CreateElement("Copy");
            foreach(FileInfo file in FilesList.GetSelFiles())
            {
                elCopy.AppendChild(CreateElement(xmlDoc, "File", file.Name));
            }

            foreach(DirectoryInfo Dire in FilesList.GetSelDirectories())
            {
                elCopy.AppendChild(CreateElement(xmlDoc, "Directory", Dire.Name));
            }

            elCopy.AppendChild(CreateElement(xmlDoc, "ToFolder", FolderName));
            elMain.AppendChild(elCopy);
            // Main's own Name comes before Manifest. LoadProperties relies on this order: its
            // descendant search for Name also matches each App's Name, and it takes the first
            // match in document order.
            elMain.AppendChild(CreateElement(xmlDoc, "Name", Name));
            elMain.AppendChild(CreateElement(xmlDoc,"AddOnFile", _file.Name));
            elMain.AppendChild(CreateElement(xmlDoc,"ManifestFileName", this.ManifestFileName));

            XmlElement elManifest = xmlDoc.CreateElement("Manifest");

            // Only applications and commands the user ticked go into the manifest section.
            foreach (AppUserControl appUC in Apps)
            {
                if (appUC.IsSelected)
                elManifest.AppendChild(xmlAppElement(appUC.Addin, xmlDoc));
            }
            foreach (ComandUserControl commUC in Comms)
            {
                if (commUC.IsSelected)
                elManifest.AppendChild(xmlCommandElement(commUC.Addin, xmlDoc));
            }

            elMain.AppendChild(elManifest);
            xmlDoc.AppendChild(elMain);
            return xmlDoc;
        }

        /// <summary>
        /// App entries keep the class, name and id; no assembly path is stored, because it is set
        /// at install time.
        /// </summary>
        private XmlElement xmlAppElement(RevitAddInApplication app, XmlDocument doc)
        {
            XmlElement elem = doc.CreateElement("App");
            elem.AppendChild(CreateElement(doc, "FullClassName", app.FullClassName));
            elem.AppendChild(CreateElement(doc, "Name", app.Name));
            elem.AppendChild(CreateElement(doc, "AddinId", app.AddInId.ToString()));
            return elem;
        }

        /// <summary>
        /// Rebuilds an application from an App entry, reusing the stored GUID so the installed
        /// manifest keeps the id chosen when the package was made; a missing child element makes
        /// the [0] index throw.
        /// </summary>
        private RevitAddInApplication LoadRevitApp(XmlElement el)
        {
            Guid id = new Guid(GetText("AddinId",el)[0]);
            return new RevitAddInApplication(GetText("Name", el)[0], _file.FullName, id, GetText("FullClassName", el)[0], _vendorId);
        }

        private XmlElement xmlCommandElement(RevitAddInCommand comm, XmlDocument doc)
        {
            XmlElement elem = doc.CreateElement("command");
            elem.AppendChild(CreateElement(doc, "FullClassName", comm.FullClassName));
            elem.AppendChild(CreateElement(doc, "Text", comm.Text));
            elem.AppendChild(CreateElement(doc, "AvailabilityClassName", comm.AvailabilityClassName));
            elem.AppendChild(CreateElement(doc, "AddInId", comm.AddInId.ToString()));
            elem.AppendChild(CreateElement(doc, "Description", comm.Description));
            elem.AppendChild(CreateElement(doc, "LongDescription",comm.LongDescription));
            return elem;
        }

        /// <summary>
        /// Each field comes from the first matching child of the command entry. For example, an
        /// empty Description element yields an empty description, while a missing one throws
        /// ArgumentOutOfRangeException from the list index.
        /// </summary>
        private RevitAddInCommand LoadRevitCommand(XmlElement el)
        {
            Guid id = new Guid(GetText("AddInId",el)[0]);
            RevitAddInCommand comm = new RevitAddInCommand(_file.FullName, id, GetText("FullClassName", el)[0], _vendorId);
            comm.Text = GetText("Text",el)[0];
            comm.AvailabilityClassName = GetText("AvailabilityClassName", el)[0];
            comm.Description = GetText("Description",el)[0];
            comm.LongDescription = GetText("LongDescription",el)[0];
            return comm;
        }
        
        /// <summary>
        /// Turns the stored Manifest section into a RevitAddInManifest and saves it in the Revit
        /// 2012 all-users add-in folder as ManifestFileName plus .addin. Needs xmlDocument and
        /// installFolder from LoadProperties.
        /// </summary>
        private void CreateManifesFile()
        {
            _instalConsole.WriteLine(addon_reg);
            string installTo = Path.Combine(installFolder, FolderName);

            RevitAddInManifest man = new RevitAddInManifest();

            XmlElement xmlmain = xmlDocument.GetElementsByTagName("Main")[0] as XmlElement;
            XmlElement manifest = xmlmain.GetElementsByTagName("Manifest")[0] as XmlElement;
            
            
            foreach(XmlElement app in manifest.GetElementsByTagName("App"))
            {
                RevitAddInApplication revapp = LoadRevitApp(app);
                // Every entry's assembly path is rewritten to the add-on's file name inside
                // installFolder\FolderName, where StartInstalation copied it; for example, folder
                // Tools and file MyAddIn.dll give installFolder\Tools\MyAddIn.dll.
                revapp.Assembly = Path.Combine(installTo, _file.Name);
                man.AddInApplications.Add(revapp);
            }
            foreach(XmlElement comm in manifest.GetElementsByTagName("command"))
            {
                RevitAddInCommand revcomm = LoadRevitCommand(comm);
                revcomm.Assembly = Path.Combine(installTo, _file.Name);
                revcomm.LanguageType = Lang;
                man.AddInCommands.Add(revcomm);
            }

            // The add-in folder is looked up again here; the first installed product reporting
            // Revit 2012 supplies it, and if there is none, InvalidDataException is thrown before
            // the manifest is saved.
            var productList = RevitProductUtility.GetAllInstalledRevitProducts();
            
            string Folder = "";
            foreach (RevitProduct p in productList)
            {
                if (p.Version == RevitVersion.Revit2012)
                {
                    Folder = p.AllUsersAddInFolder;
                    break;
                }
                }
                if (Folder == "")
                {
                    throw new InvalidDataException("Revit 2012 not installed");
                }
                string Manifest = Path.Combine(Folder,this.ManifestFileName+".addin");
                man.SaveAs(Manifest);

                _instalConsole.WriteLine("OK");
        }
        /// <summary>
        /// Reads Install.xml into the installation state: copy lists, name, target folder, add-on
        /// file, manifest name and the Revit 2012 add-in folder. A missing settings file throws
        /// InvalidOperationException, and a missing Revit 2012 throws InvalidDataException.
        /// </summary>
        private void LoadProperties()
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs or entities referenced from the settings file are
            // not fetched during Load.
            xmlDocument.XmlResolver = null;
            string AppLocation = asembl.Location;
            string CurrentFolder;
            // _file is still null when called from the installation constructor, so the running
            // assembly's folder is used there.
            if(_file !=null)
            {
                CurrentFolder = _file.DirectoryName;
            }
            else
            {
                CurrentFolder = new FileInfo(AppLocation).DirectoryName;
            }
            string PropPath = Language.GetPath(CurrentFolder, xmlFileName, Local.PathMode.Open);

            if(!new FileInfo(PropPath).Exists)
            {
                throw new InvalidOperationException("Файл " + PropPath + " не найден");
            }

            xmlDocument.Load(PropPath);
            this.xmlDocument = xmlDocument;
            
            XmlElement Main = xmlDocument.GetElementsByTagName("Main")[0] as XmlElement;

            XmlElement elemCopy = Main.GetElementsByTagName("Copy")[0] as XmlElement;
            // These are descendant searches: File and Directory come only from Copy, while
            // ToFolder, Name, AddOnFile and ManifestFileName are each taken as the first match
            // anywhere under Main.
            copyFiles = GetText("File", elemCopy);
            copyFolders = GetText("Directory", elemCopy);
            Name = GetText("Name", Main)[0];
            string DescriptionPath = Language.GetPath(CurrentFolder, DiscriptionFile, Local.PathMode.Open);
            // This stream opens only if the file exists; OpenOrCreateDiscript at the end closes it
            // and reopens the description, creating it if needed, once _file is known.
            if (File.Exists(DescriptionPath))
            {
                Discription = new FileStream(DescriptionPath, FileMode.Open);
            }
            FolderName = GetText("ToFolder", Main)[0];
            string AddOnPath = Path.Combine(CurrentFolder, GetText("AddOnFile", Main)[0]);
            // _file now names the add-on inside the installer folder, which is where
            // StartInstalation copies it from.
            _file = new FileInfo(AddOnPath);
            ManifestFileName = GetText("ManifestFileName", Main)[0];

            var productList = RevitProductUtility.GetAllInstalledRevitProducts();

            string Folder = "";
            foreach (RevitProduct p in productList)
            {
                if (p.Version == RevitVersion.Revit2012)
                {
                    Folder = p.AllUsersAddInFolder;
                    break;
                }
            }
            if (Folder == "")
            {
                throw new InvalidDataException("Revit 2012 not installed");
            }
            // installFolder plus FolderName becomes the install target for StartInstalation and
            // CreateManifesFile.
            installFolder = Folder;
            OpenOrCreateDiscript();
        }
        
        /// <summary>
        /// Values go in as text nodes, so characters such as &lt; or &amp; are escaped when the
        /// document is saved.
        /// </summary>
        private XmlElement CreateElement(XmlDocument doc, string name, string val)
        {
            XmlElement el = doc.CreateElement(name);
            XmlText text = doc.CreateTextNode(val);
            el.AppendChild(text);
            return el;
        }

        /// <summary>
        /// Collects the InnerText of every descendant with the tag, at any depth, in document
        /// order; an absent tag gives an empty list, so callers indexing [0] throw.
        /// </summary>
        private List<string> GetText(string element, XmlElement el)
        {
            var nodes = el.GetElementsByTagName(element);
            var texts = new List<string>();
            foreach (XmlElement ell in nodes)
            {
                texts.Add(ell.InnerText);
            }
            return texts;
        }
        
        /// <summary>
        /// Assembles the package in CopyToDir. The selected add-on files and folders, this program,
        /// the per-language folders, Install.exe and Localisation.dll go into identical x32 and x64
        /// subfolders, together with the description and a freshly generated Install.xml. Returns
        /// true, or throws from the first failed copy.
        /// </summary>
        public bool CreateInstaller()
        {
            string installto = CopyToDir.FullName;

            // Both subfolders receive the same content, and Copy creates them on first use.
            DirectoryInfo d32 = new DirectoryInfo(Path.Combine(installto,"x32"));
            DirectoryInfo d64 = new DirectoryInfo(Path.Combine(installto, "x64"));
            foreach (FileInfo f in FilesList.GetSelFiles())
            {
              Copy(f.FullName, d32.FullName);
              Copy(f.FullName, d64.FullName);
            }
            foreach(DirectoryInfo d in FilesList.GetSelDirectories())
            { 
                Copy(d.FullName, d32.FullName);
                Copy(d.FullName, d64.FullName);
            }
            
            List<string> files = new List<string>();
            FileInfo assemblyFile = new FileInfo(asembl.Location);
            files.Add(assemblyFile.FullName);
            // Whatever path Local.GetFolder gives for each language is copied too, and Copy
            // decides from the path whether it is a file or a folder.
            foreach(Local.Language lang in Local.GetLenguages())
            {
                files.Add(Local.GetFolder(lang));
            }
            files.Add(Path.Combine(assemblyFile.DirectoryName, "Install.exe"));
            files.Add(Path.Combine(assemblyFile.DirectoryName, "Localisation.dll"));
            foreach(string file in files)
            {
                Copy(file, d32.FullName);
                Copy(file, d64.FullName);
            }
            // Closing flushes the editor's buffered writes and releases the file before it is
            // copied; Discription cannot be used afterwards until OpenOrCreateDiscript runs again.
            Discription.Close();

            Copy(Language.GetPath(_file.DirectoryName, DiscriptionFile, Local.PathMode.Open), Language.GetDirPath(d32.FullName));
            Copy(Language.GetPath(_file.DirectoryName, DiscriptionFile, Local.PathMode.Open), Language.GetDirPath(d64.FullName));
            // A directory Copy appends the source name, so these x32 and x64 folders beside the
            // running assembly merge into installto\x32 and installto\x64, the same folders filled
            // above.
            DirectoryInfo sourceX64 = new DirectoryInfo(Path.Combine(assemblyFile.DirectoryName, "x64"));
            DirectoryInfo sourceX32 = new DirectoryInfo(Path.Combine(assemblyFile.DirectoryName, "x32"));
            
            Copy(sourceX32.FullName, installto);
            Copy(sourceX64.FullName, installto);
            // Install.xml is generated last, from the current selections, and saved into each
            // subfolder through the language-specific path.
            XmlDocument xmlDoc = GetDocumentProp();
            xmlDoc.Save(Language.GetPath(d32.FullName, xmlFileName,Local.PathMode.Create));
            xmlDoc.Save(Language.GetPath(d64.FullName, xmlFileName, Local.PathMode.Create));
            return true;
        }

        private static Assembly asembl = System.Reflection.Assembly.GetExecutingAssembly();

        /// <summary>
        /// Copies the folders and then the files listed in Install.xml from the running assembly's
        /// folder into installFolder\FolderName, then registers the add-in. Any missing item throws
        /// and stops the run, with the failure already written to the console.
        /// </summary>
        public void StartInstalation()
        {
            FileInfo fileInfo = new FileInfo(asembl.Location);
            string CurrentFolder = fileInfo.DirectoryName;
            string RunFolder =Path.Combine(this.installFolder, FolderName);
            foreach (string folder in copyFolders)
            {
                string copyfromFolder = Path.Combine(CurrentFolder, folder);
                Copy(copyfromFolder, RunFolder);
            }
            foreach (string file in copyFiles)
            {
                string copyfromFile = Path.Combine(CurrentFolder, file);
                Copy(copyfromFile, RunFolder);
            }
            CreateManifesFile();
            _instalConsole.WriteLine(Inst_complite);

        }

        public InstallUserControl GetInstalationConsole
        {
            get
            {
                return _instalConsole;
            }
        }

        /// <summary>
        /// Copies a file or a whole folder tree, logging each step. A path counts as a file when it
        /// exists as a file, or when it is not an existing folder but has an extension. For
        /// example, a missing Data.xml takes the file branch and fails as a lost file, while a
        /// missing Data fails as a lost directory.
        /// </summary>
        private void Copy(string copyfrom, string copyto)
        {
            if(File.Exists(copyfrom) || !Directory.Exists(copyfrom) && Path.HasExtension(copyfrom))
            {
                FileInfo fileInfo = new FileInfo(copyfrom);
                
                _instalConsole.WriteLine(copy_file + " " + fileInfo.FullName);
                if (!fileInfo.Exists)
                {
                    _instalConsole.WriteLine(Lost_file + " " + fileInfo.FullName);
                    _instalConsole.WriteLine("Faled!!!");
                    throw new InvalidOperationException(Lost_file +" "+ fileInfo.FullName);
                }
                
                FileInfo fCopyToFile;
                // If copyto names an existing file, that file is overwritten; otherwise copyto is
                // treated as a folder and the file keeps its name there, so Copy(x\a.dll, out)
                // writes out\a.dll.
                if(File.Exists(copyto))
                {
                    fCopyToFile = new FileInfo(copyto);
                }
                else
                {
                    fCopyToFile = new FileInfo(Path.Combine(copyto, fileInfo.Name));
                }
                DirectoryInfo directory = fCopyToFile.Directory;
                if(!directory.Exists)
                {
                    directory.Create();
                }

                // Overwrite is on, so reinstalling replaces earlier copies.
                fileInfo.CopyTo(fCopyToFile.FullName, true);
                _instalConsole.WriteLine("OK");
            }
            else
            {
                // A folder cannot be copied onto an existing file path.
                if(File.Exists(copyto))
                {
                    throw new InvalidOperationException(path_with_file);
                }
                DirectoryInfo directory = new DirectoryInfo(copyfrom);
                _instalConsole.WriteLine(copy_dir + directory.FullName);
                // The source folder is recreated by name under copyto; Copy(src\Res, out) fills
                // out\Res, copying subfolders first and then files, by recursion.
                DirectoryInfo copydir = new DirectoryInfo(Path.Combine(copyto,directory.Name));
                if (!directory.Exists)
                {
                    _instalConsole.WriteLine(lost_dir + " " + directory.FullName);
                    _instalConsole.WriteLine("Faled!!!");
                    throw new InvalidOperationException(directory.FullName ?? "");
                }
                if(!copydir.Exists)
                {
                    copydir.Create();
                }
                foreach(DirectoryInfo d in directory.GetDirectories())
                {
                    Copy(d.FullName, copydir.FullName);
                }
                foreach(FileInfo f in directory.GetFiles())
                {
                    Copy(f.FullName, copydir.FullName);
                }
            }
        }
    }
}
