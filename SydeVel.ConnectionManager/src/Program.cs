using System;
using System.Windows.Forms;

namespace SydeVel.ConnectionManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ConnectionManager());
        }
    }
}
