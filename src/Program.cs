/*
 * Opens a PDF manual kept in the same folder as the running executable. If starting it throws, the
 * user is asked whether to open an online copy instead. Either way, the local path is then
 * printed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {
            //pdfの表示(TDPSET39があるフォルダの場所。アップグレードしたら名前変える要注意。）
            String exe_path = Assembly.GetExecutingAssembly().Location;
            string exe_name = Path.GetFileName(exe_path);
            // The separator is prefixed so that the Replace below removes the whole "\name" part
            // and leaves no trailing separator.
            exe_name = Path.DirectorySeparatorChar + exe_name;
            // Strips the directory separator and executable name from the full path, leaving the folder that
            // holds the program.
            string Manualpath = exe_path.Replace(exe_name, "");
            Manualpath = Path.Combine(Manualpath, "TDP39manual.pdf");

            try
            {
                // If the file is missing or cannot be opened, an exception is raised and control
                // goes to the catch below.
                Process.Start(Manualpath);
            }

            catch (System.SystemException)
            {
                //Webを指定し、pdfの表示（Webをアクセス用とする）
                DialogResult result = MessageBox.Show("取説がダウンロードされていません。Webにアクセスしますか？" +
                "\nヒント：取説をダウンロードしておくと、オフラインでも取説をみることができます",
                "質問", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);


                // Only Yes opens the web copy. No, Cancel and the default second button all skip
                // it.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Process.Start("http://www.manuals.example/data/manual/TDP39-18-20160202.pdf");
                }
            }
            // This runs whether or not the manual opened, and ReadLine keeps the console open
            // until Enter is pressed.
            Console.WriteLine(Manualpath);
            Console.ReadLine();
        }
    }
}
