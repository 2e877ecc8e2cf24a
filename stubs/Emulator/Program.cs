// Stands in for the phone's start button: starts the app on the phone stand-in with the console's
// lines as keys and the console as its screen.
using System;
using Microsoft.Phone;

namespace Emulator
{
    public static class Program
    {
        public static int Main()
        {
            return Phone.Run(typeof(ID520481.App).Assembly, Console.In, Console.Out);
        }
    }
}
