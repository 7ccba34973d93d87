/*
 * Starts the program on a single-threaded apartment thread and runs the QR code window until it
 * closes.
 */
using System;
using System.Windows.Forms;


namespace LibQRCode
{
    static class QRDisp
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new QRDispForm());
        }
    }
}
