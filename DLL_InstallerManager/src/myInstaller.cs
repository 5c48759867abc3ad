using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;


namespace DLL_InstallerManager
{
  [RunInstaller(true)]
  public class myInstaller : Installer
  {
    public myInstaller()
      : base()
    {
    }

    public override void Install(System.Collections.IDictionary savedState)
    {
      base.Install(savedState);
    }

    public override void Commit(System.Collections.IDictionary savedState)
    {
      StreamWriter sw = new StreamWriter(Path.Combine(Directory.GetCurrentDirectory(), "Users", "jdoe", "Desktop", "install.txt"));
      sw.WriteLine(Directory.GetCurrentDirectory());
      sw.WriteLine(Directory.GetCurrentDirectory() + "\\SourceCAD\\start.exe");
      sw.Close();
      Process.Start(Directory.GetCurrentDirectory() + @"\SourceCAD\start.exe");
      Process.Start(Directory.GetCurrentDirectory() + @"\SourceCAD\DAO\DISK1\SETUP.EXE");
      base.Commit(savedState);
    }

    public override void Rollback(System.Collections.IDictionary savedState)
    {
      base.Rollback(savedState);
    }

    public override void Uninstall(System.Collections.IDictionary savedState)
    {
      base.Uninstall(savedState);
    }
  }
}
