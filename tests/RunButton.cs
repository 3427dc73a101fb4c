using System;
using System.Windows.Forms;

namespace RenneRex.Tests
{
    // The Run button looks for RenneRex.exe in Application.StartupPath, the folder of the program that was started.
    // The test host starts elsewhere, so the Run test starts this assembly from bin/, beside RenneRex.exe, to click Run.
    static class RunButton
    {
        [STAThread]
        static void Main(string[] args)
        {
            Gui.Run(gui =>
            {
                gui.Type("txtSource", args[0]);
                gui.Type("txtDestination", args[1]);
                gui.Click("btnRun");
                Console.WriteLine(Application.StartupPath);
                Console.WriteLine(string.Join(Environment.NewLine, gui.Messages));
            });
        }
    }
}
