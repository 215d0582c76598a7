using System;

namespace I_2533CS_FD_Utility
{
    /// <summary>
    /// The running program; App.app.Path is its folder, ending in a separator, where Language.xml
    /// lies and the file dialogs start.
    /// </summary>
    public class App
    {
        public static readonly App app = new App();

        public string Path
        {
            get
            {
                string strPath = AppDomain.CurrentDomain.BaseDirectory;
                if (!strPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    strPath += System.IO.Path.DirectorySeparatorChar;
                }
                return strPath;
            }
        }
    }
}
