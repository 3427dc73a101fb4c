using System;

namespace vShadow
{
    class SystemInfo
    {
        // the shadow copy agent is built for the bitness of the O/S
        public bool Is64Bit
        {
            get { return Environment.Is64BitOperatingSystem; }
        }
    }
}
