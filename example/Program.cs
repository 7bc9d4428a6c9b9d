/*
 * Forwards the first three command-line arguments to CSFileWriter.CreateCSFileForeachClass.
 */
using System;
using TestSuitClass;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            // Fewer than three arguments throws IndexOutOfRangeException here.
            new CSFileWriter().CreateCSFileForeachClass(args[0], args[1], args[2]);
        }
    }
}
