using System;
using QuadaDor.Core.Resources;

namespace ContentTypes
{
    /// <summary>
    /// Prints the content type of each file extension given as an argument.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            foreach (string extension in args)
            {
                string contentType = content_types.ResourceManager.GetString(extension, content_types.Culture);

                Console.WriteLine(extension + ": " + (contentType ?? "no content type"));
            }
        }
    }
}
