using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Management;
using Copyer;
using vShadow;

namespace Copyer
{
    class Logger
    {
        private static StreamWriter swLog;
        private static int countRecord = 1;
        private static string fileNameGlob = "";
        private static int fileSizeGlob = 0;
        private static bool appendGlob = false;
        public const uint LOG_LEVEL_EVERYTHING = 0x7FFFFFFF;
        public const uint LOG_LEVEL_ERRORS = 0x00000000;
        public const uint LOG_LEVEL_WARNINGS = 0x00000001;
        public const uint LOG_LEVEL_RESULTS = 0x00000002;
        public const uint MESSAGE_LEVEL_ERROR = 0x00000000;
        public const uint MESSAGE_LEVEL_WARNING = 0x00000001;
        public const uint MESSAGE_LEVEL_RESULTS = 0x00000002;
        public const uint MESSAGE_LEVEL_OTHER = 0x00000003;

        private static uint loglevel = 0xFFFFFFFF;

        public static Boolean CreateLog(string fileName, Boolean append, int filesize, uint level, Boolean reopen = false)
        {
            loglevel = level;
            appendGlob = append;
            try
            {
                fileNameGlob = fileName;
                fileSizeGlob = filesize;
                if (File.Exists(fileName))
                    if (append || reopen)
                    {
                        FileInfo fi = new FileInfo(fileName);
                        if (!reopen && fi.Length / 1024 > filesize && filesize > 0)
                        {
                            swLog = File.CreateText(fileName);
                        }
                        else
                            swLog = File.AppendText(fileName);
                    }
                    else
                        swLog = File.CreateText(fileName);
                else
                    swLog = File.CreateText(fileName);
                if (!reopen)
                {
                    swLog.WriteLine("----------------------------------------------------------");
                    swLog.WriteLine("LOG FILE STARTED AT: " + DateTime.Now);
                    swLog.Flush();
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
                return false;
            }
        }

        public static void ReopenLog()
        {
            Logger.CreateLog(fileNameGlob, appendGlob, fileSizeGlob, loglevel, true);
        }

        public static string GetLogPath()
        {
            return fileNameGlob;
        }

        public static long GetLogSize()
        {
            FileInfo fi = new FileInfo(fileNameGlob);
            return fi.Length;
        }

        public static void WriteLog(string message, uint message_level)
        {
            if (message_level > loglevel)
                return;

            try
            {
                if ((countRecord % 100) == 0 && fileSizeGlob > 0)
                {
                    // check size foe size overleap
                    FileInfo fi = new FileInfo(fileNameGlob);
                    if (fi.Length / 1024 > fileSizeGlob)
                    {
                        swLog.Close();
                        swLog = File.CreateText(fileNameGlob);
                    }
                }
                swLog.WriteLine("[" + DateTime.Now + "]: " + message);
                swLog.Flush();
                countRecord++;
            }
            catch (Exception)
            {
            }
        }

        public static void CloseLog()
        {
            swLog.WriteLine();
            swLog.Flush();
            swLog.Close();
        }

    }

}
