namespace NetNIX_Installer.Properties
{
    /// <summary>
    /// The files under src/Resources, embedded by the project under their own file names and
    /// read from the assembly on each access.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap BG1 => new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("BG1.png")!);

        internal static string GplLicense => new StreamReader(typeof(Resources).Assembly.GetManifestResourceStream("COPYING")!).ReadToEnd();

        internal static string Eula => new StreamReader(typeof(Resources).Assembly.GetManifestResourceStream("EULA")!).ReadToEnd();

        internal static byte[] Release1
        {
            get
            {
                using var bytes = new MemoryStream();
                typeof(Resources).Assembly.GetManifestResourceStream("Release1.zip")!.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
