using System;
using Squirrel;

// Example.exe FILE SECTION KEY [VALUE]: writes VALUE when given, then reads the key back.
class Program
{
    static void Main(string[] args)
    {
        if (args.Length > 3)
            Console.WriteLine(NativeMethodsWrapper.IniWriteValue(args[1], args[2], args[3], args[0]));
        Console.WriteLine(NativeMethodsWrapper.IniReadValue(args[1], args[2], "(none)", args[0]));
    }
}
