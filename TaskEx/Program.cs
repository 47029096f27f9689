/*
 * Writes generated code to the file named by the first argument, then prints either success or the
 * exception message and waits for a key.
 */
using System;


namespace TaskEx
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args == null)
            {
            }
			else
			{
				try
				{
                    // Without a backslash, LastIndexOf returns -1, so Substring throws and the
                    // catch prints the message.
                    var path = args[0].Substring(0, args[0].LastIndexOf('\\'));
                    System.IO.File.WriteAllText(args[0], TaskGenerate.Generate(path));
                    Console.WriteLine("Success!");
				}
				catch (Exception e )
				{
				    Console.WriteLine(e.Message);
				}
				
                Console.ReadKey();
			}
            
        }
    }
}
