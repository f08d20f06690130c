// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, WScript.Shell) that the
// scorer (003, shortcut targets) and the program (008, recent-file shortcuts) call. There is no
// WScript.Shell here, so these are plain classes: new WshShellClass() makes shortcuts itself, and
// Save writes a Windows shell link file (.lnk: a ShellLinkHeader and a LinkInfo holding the target
// as a local path). Creating the COM class by its CLSID (Activator.CreateInstance) still gives an
// object without these interfaces, so the cast fails with a catchable InvalidCastException
// (stubs/native/ole32.c) and the caller's error handling takes over.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public virtual object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }

        void Save();
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string _pathLink;

        public WshShortcut(string pathLink)
        {
            _pathLink = pathLink;
        }

        public string TargetPath { get; set; }

        public void Save()
        {
            var basePath = Encoding.Default.GetBytes(TargetPath + "\0");
            using (var writer = new BinaryWriter(File.Create(_pathLink)))
            {
                // ShellLinkHeader: size, CLSID_ShellLink, flags HasLinkInfo, attributes, three times, size, icon, SW_SHOWNORMAL, hot key, reserved
                writer.Write(0x4C);
                writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                writer.Write(0x2);
                writer.Write(Directory.Exists(TargetPath) ? 0x10 : 0x80);
                writer.Write(new byte[24]);
                writer.Write(0);
                writer.Write(0);
                writer.Write(1);
                writer.Write(new byte[12]);
                // LinkInfo: sizes, flag VolumeIDAndLocalBasePath, offsets, a fixed drive's VolumeID, the local base path, an empty suffix
                writer.Write(0x1C + 0x11 + basePath.Length + 1);
                writer.Write(0x1C);
                writer.Write(1);
                writer.Write(0x1C);
                writer.Write(0x1C + 0x11);
                writer.Write(0);
                writer.Write(0x1C + 0x11 + basePath.Length);
                writer.Write(0x11);
                writer.Write(3);
                writer.Write(0);
                writer.Write(0x10);
                writer.Write((byte) 0);
                writer.Write(basePath);
                writer.Write((byte) 0);
                // TerminalBlock
                writer.Write(0);
            }
        }
    }
}
