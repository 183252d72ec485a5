// Stand-in for the TWAIN data source, the host program that uses SyteVia as its user interface.
// A TWAIN source is not rebuilt: this small window starts SyteVia with its own window name on the
// command line and lists each command that SyteVia sends it by WM_COPYDATA (TWAINMessageHelper):
// the scan settings (TWAIN_SUPPPRTED_PARAMETER) and the control messages (HMX_TWAINDS_MESSAGE).
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TwainDataSource
{
    public class DataSourceForm : Form
    {
        private const int WM_COPYDATA = 0x4A;
        private const int MESSAGESIZE = 4 + 260 * 2;
        private readonly ListBox log = new ListBox();
        private readonly string syteViaPath;

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public DataSourceForm(string syteViaPath)
        {
            this.syteViaPath = syteViaPath;
            Text = "SyteVia TWAIN DS";
            Width = 520;
            Height = 360;
            log.Dock = DockStyle.Fill;
            Controls.Add(log);
            Load += (sender, e) =>
            {
                log.Items.Add("Starting " + syteViaPath);
                Process.Start(new ProcessStartInfo(syteViaPath, "\"" + Text + "\"") { WorkingDirectory = Path.GetDirectoryName(syteViaPath) });
            };
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                COPYDATASTRUCT data = Marshal.PtrToStructure<COPYDATASTRUCT>(m.LParam);
                if (data.cbData == MESSAGESIZE)
                {
                    int command = Marshal.ReadInt32(data.lpData);
                    string parameter = Marshal.PtrToStringUni(data.lpData + 4);
                    log.Items.Add("Command " + command + (command == 206 ? " (start scan)" : command == 212 ? " (close)" : "") + " " + parameter);
                }
                else
                {
                    float[] area = new float[4];
                    Marshal.Copy(data.lpData + 4, area, 0, 4);
                    float[] resolution = new float[2];
                    Marshal.Copy(data.lpData + 40, resolution, 0, 2);
                    log.Items.Add(string.Format("Scan settings: area {0}, {1} - {2}, {3} in, pixel type {4}, {5} x {6} dpi, rotation {7}",
                        area[0], area[1], area[2], area[3], Marshal.ReadInt32(data.lpData + 36), resolution[0], resolution[1], Marshal.ReadInt32(data.lpData + 48)));
                }
                // Here the stub only lists each message. A real TWAIN data source would act on the
                // commands by scanning and returning images, which this stub never does.
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string syteViaPath = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "SyteVia.exe");
            Application.Run(new DataSourceForm(syteViaPath));
        }
    }
}
