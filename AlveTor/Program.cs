using System;
using System.Windows.Forms;

namespace AlveTor
{
    static class Program
    {
        private static System.Threading.Mutex mutex;
        [STAThread]
        static void Main()
        {
            if (IsApplicationAlreadyRunning())
            {
                MessageBox.Show("An instance of the AlveTor application is already running." + Environment.NewLine + "This instance will abort.", "AlveTor");
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new Scheduler());
            }
        }

        /// <summary>
        /// Check if application is already running by name: "AlveTor".
        /// </summary>
        /// <remarks>
        ///  Note that the lifetime of the mutex should be controlled by the 
        ///  main application thread.
        /// </remarks>
        public static bool IsApplicationAlreadyRunning()
        {
            bool mutexCreated;

            // Use a name that is scoped by "Global\" prefix to ensure this is a 
            // system-wide kernel object.  This allows the detection of previous instances 
            // of the application running within any session of the operating system. 

            mutex = new System.Threading.Mutex(true, @"Global\AlveTor", out mutexCreated);

            // If mutex handle was created on this call, release it so its 
            // lifetime can be controlled by main application thread.

            if (mutexCreated)
                mutex.ReleaseMutex();

            return !mutexCreated;
        }

    }
}
