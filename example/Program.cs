using System;
using System.Windows.Forms;
using Brisalin.IBOSS.PRD.Client.CommonModule;

namespace Example
{
    /// <summary>
    /// Opens the attachment dialog for the goods id given as the first argument.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new F_CMN_0101(int.Parse(args[0])));
        }
    }
}
