// Stands in for telnevo.exe, the main desktop application (VB6, not in the repository) that nsEnviar starts
// again after updating the company database: it says it was started, with its arguments, and ends.
using System;

static class Program
{
    static void Main(string[] argumentos)
    {
        Console.WriteLine("telnevo.exe iniciado " + string.Join(" ", argumentos));
    }
}
