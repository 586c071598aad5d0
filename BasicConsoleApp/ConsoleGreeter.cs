/*
 * Prints one fixed line, then waits for input before exiting.
 */
using System;

namespace BasicConsoleApp
{
    class ConsoleGreeter
    {
        static void Main(string[] args)
        {
            Console.WriteLine("こんにちは");
            // Blocks until Enter, keeping the console window open.
            Console.ReadLine();
        }
    }
}
