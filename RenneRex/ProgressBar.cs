using System;

namespace Copyer
{
    class ProgressBar
    {
        // redraws the current console line: the bar fills percentage of the free width, the message follows it
        public static void RenderConsoleProgress(int percentage, char progressBarCharacter, ConsoleColor color, string message)
        {
            int width = Console.WindowWidth - 1; // 0 when the output is redirected
            int barLength = 0;
            if (width > message.Length)
                barLength = (width - message.Length) * percentage / 100;

            ConsoleColor originalColor = Console.ForegroundColor;
            Console.Write("\r");
            Console.ForegroundColor = color;
            Console.Write(new string(progressBarCharacter, barLength));
            Console.ForegroundColor = originalColor;
            Console.Write(message.PadRight(Math.Max(0, width - barLength)));
        }
    }
}
