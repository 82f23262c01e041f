using System;
using System.Windows.Forms;

namespace NFC_RFID_Reader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
