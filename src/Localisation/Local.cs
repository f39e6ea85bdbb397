/*
 * Maps a chosen language to a culture-named subfolder and builds paths inside it, relative either
 * to the executing assembly's directory or to a caller-given directory. The constructor sets the
 * language first, which also caches the folder name that every path method combines with. In Open
 * mode a missing localised path falls back to the default folder, then to the bare directory; in
 * Create mode the language folder is created if absent.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
namespace Localisation
{
    public class Local
    {
        
        Language _correntLang;
        public Language CorrentLang
        {
            get { return _correntLang; }
            // Keeps langDir in step with the language; without this, later paths would use the old
            // folder.
            set { _correntLang = value;
            langDir = GetFolder(_correntLang);
            }
        }

        /// <summary>
        /// Доступные языки
        /// </summary>
        public static List<Language> GetLenguages()
        {
            List<Language> value = new List<Language>();
            value.Add(Language.English);
            value.Add(Language.Русский);
            return value;
        }

        /// <summary>
        /// Режим для функции GetPath
        /// </summary>
        public enum PathMode
        {
            Open,
            Create
        }

        /// <summary>
        /// Название файла или папки в зависимости от языка
        /// </summary>
        public static string GetFolder(Language lang)
        {
            switch (lang)
            {
                case Language.English:
                    return defaultDir;
                case Language.Русский:
                    return "ru-RU";
                // Any other enum value maps to "en-US", the same as English.
                default:
                    return defaultDir;
            }
        }
        static string defaultDir = "en-US";
        string langDir;
        string _dir;
        public Local(Language lang)
        {
            CorrentLang = lang;
            // _dir becomes the folder holding the executing assembly, the base used by the
            // two-argument GetPath.
            Assembly a = Assembly.GetExecutingAssembly();
            FileInfo info = new FileInfo(a.Location);
            _dir = info.DirectoryName;
        }
        public enum Language
        {
            English,
            Русский
        }
        public string GetPath(string path, PathMode mode)
        {
            return GetPath(_dir, path, mode);

        }
        public string GetDirPath(string path)
        {
            // Any path with an extension is taken as a file and rejected.
            if (Path.HasExtension(path) == true)
            {
                throw new ArgumentException("Строка содержит путь у файлу");
            }
            string value = Path.Combine(path, langDir);

            // The language folder is created on demand, so the returned path always exists.
            if (PathExists(value) == false)
            {
                DirectoryInfo info = new DirectoryInfo(value);
                info.Create();
            }
            return value;
        }
        public string GetPath(string Dirpath, string path, PathMode mode)
        {
            string langpath;
            String value;
            langpath = Path.Combine(Dirpath, langDir);
            if (!(PathExists(langpath)) && mode == PathMode.Create)
            {
                DirectoryInfo info = new DirectoryInfo(langpath);
                info.Create();
            }
            value = Path.Combine(langpath, path);
            // With Dirpath "D", path "a.txt" and Русский, this tries D/ru-RU/a.txt, then
            // D/en-US/a.txt, then returns D/a.txt without checking it.
            if (mode == PathMode.Open)
            {
                if (PathExists(value) == false)
                {
                    langpath = Path.Combine(Dirpath, defaultDir);
                    value = Path.Combine(langpath, path);
                    if (PathExists(value) == false)
                    {
                        value = Path.Combine(Dirpath, path);
                    }
                }
            }

            return value;


        }
        bool PathExists(string path)
        {
            FileSystemInfo info;
            // Treats the path as a file or a directory by its extension alone, so a dotted folder
            // name is checked as a file.
            if (Path.HasExtension(path) == true)
            {
                info = new FileInfo(path);
            }
            else
            {

                info = new DirectoryInfo(path);
            }
            if (info.Exists == true)
                return true;
            return false;
        }
    }
}
