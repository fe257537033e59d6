/*
 * Entry point: exits if another instance holds the named mutex, otherwise runs the main form on an
 * STA thread.
 */
using System;
using System.Windows.Forms;

namespace CKaikei
{
   static class Program
   {
      [STAThread]
      static void Main()
      {
         //二重起動のチェック
         if (!MyApplication.CheckMultipleStart())
            return;
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);
         Application.Run(new MainForm());
      }
   }
}
