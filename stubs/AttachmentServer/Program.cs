// Stand-in for the product's application server: hosts AttachmentService on the loopback
// address that App.config names, until the process is stopped.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace AttachmentServer
{
    public class Program
    {
        /// <summary>
        /// args[0]: the folder for the uploaded files; a new temporary one when it is not given.
        /// </summary>
        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "AttachmentServer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ServiceHost host = new ServiceHost(new AttachmentService(folder));
            host.Open();
            foreach (var endpoint in host.Description.Endpoints)
            {
                Console.WriteLine("listening: " + endpoint.Address);
            }
            Console.WriteLine("files: " + folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
