using System;

namespace Copyer
{
    class Options
    {
        private uint logLevel = Logger.LOG_LEVEL_EVERYTHING;
        private bool cloneTimeStamps = false;
        private bool vssOnly = false;
        private string error = "";

        public void SetLogLevel(uint level)
        {
            if (level > Logger.MESSAGE_LEVEL_OTHER)
            {
                error += " Unknown log level " + level + ".";
                return;
            }
            logLevel = level;
        }

        public uint GetLogLevel()
        {
            return logLevel;
        }

        public void EnableCloneTimeStamp()
        {
            cloneTimeStamps = true;
        }

        public bool ShouldCloneTimeStamps()
        {
            return cloneTimeStamps;
        }

        public void EnableVSSOnly()
        {
            vssOnly = true;
        }

        public bool IfVSSOnly()
        {
            return vssOnly;
        }

        public bool IsOk()
        {
            return error == "";
        }

        public string GetError()
        {
            return error;
        }
    }
}
