using System;
using System.IO;
using Localisation;
using Xunit;

public class LocalTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own empty temp folder,
    /// which Dispose removes.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
    readonly Local russian = new Local(Local.Language.Русский);

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    string Write(string path)
    {
        path = Path.Combine(dir, path);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "");
        return path;
    }

    [Fact]
    public void OpenFallsBackToEnglishThenToTheFolderItself()
    {
        // Files are added from least to most specific, so each Open call must now pick the newest
        // file.
        string plain = Write("Install.xml");
        Assert.Equal(plain, russian.GetPath(dir, "Install.xml", Local.PathMode.Open));
        // Open must not create the language folder while falling back.
        Assert.False(Directory.Exists(Path.Combine(dir, "ru-RU")));
        string english = Write(Path.Combine("en-US", "Install.xml"));
        Assert.Equal(english, russian.GetPath(dir, "Install.xml", Local.PathMode.Open));
        string own = Write(Path.Combine("ru-RU", "Install.xml"));
        Assert.Equal(own, russian.GetPath(dir, "Install.xml", Local.PathMode.Open));
    }

    [Fact]
    public void CreateMakesTheLanguageFolder()
    {
        Assert.Equal(Path.Combine(dir, "ru-RU", "Description.dsc"), russian.GetPath(dir, "Description.dsc", Local.PathMode.Create));
        Assert.True(Directory.Exists(Path.Combine(dir, "ru-RU")));
        // Create makes only the folder. The caller writes the file.
        Assert.False(File.Exists(Path.Combine(dir, "ru-RU", "Description.dsc")));
    }

    [Fact]
    public void GetDirPathRefusesAFileAndMakesTheLanguageFolder()
    {
        Assert.Throws<ArgumentException>(() => russian.GetDirPath(Path.Combine(dir, "Install.xml")));
        Assert.Equal(Path.Combine(dir, "ru-RU"), russian.GetDirPath(dir));
        Assert.True(Directory.Exists(Path.Combine(dir, "ru-RU")));
    }
}
