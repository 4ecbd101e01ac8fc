using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;

namespace ALRILIX
{
    /// <summary>
    /// Does the part of the IIS host: opens the service at the BaseAddress of the config and runs until stopped.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (WebServiceHost host = new WebServiceHost(typeof(AlriLix), new Uri(ConfigurationManager.AppSettings["BaseAddress"])))
            {
                host.AddServiceEndpoint(typeof(IAlriLix), new WebHttpBinding(), "").Behaviors.Add(new WrappedJsonBehavior());
                host.Open();
                Console.WriteLine("ALRILIX listening at " + ConfigurationManager.AppSettings["BaseAddress"]);
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                new Thread(() => { while (Console.In.ReadLine() != null) { } stop.Set(); }) { IsBackground = true }.Start();
                stop.WaitOne();
                host.Close();
            }
        }
    }
}
