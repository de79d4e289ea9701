/*
 * Builds the web host, rooted at the exe folder and able to run as a Windows service, with its
 * wiring in Startup. Before the host runs, it loads runtime settings from the database once and
 * keeps them in a static for later use.
 */
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Win32;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Security.Principal;
using ZalmeTro.Models;
using Microsoft.AspNetCore.SignalR;
using ZalmeTro.Hubs;
using ZalmeTro.Services;

namespace ZalmeTro
{
    public class Program
    {
        /// <summary>
        /// Запуск сервиса: настройки (appsettings.json) и wwwroot — в папке exe; под Windows — как служба.
        /// </summary>
        public static void Main(string[] args)
        {
            // The content root is set explicitly because a Windows service does not start in the
            // exe folder.
            IHost host = Host.CreateDefaultBuilder(args)
                .UseContentRoot(AppContext.BaseDirectory)
                .UseWindowsService()
                .ConfigureWebHostDefaults(webBuilder => webBuilder.UseStartup<Startup>())
                .Build();

            // The scope and its DatabaseContext are disposed right after loading, before host.Run
            // starts anything that reads Current.
            using (IServiceScope scope = host.Services.CreateScope())
                ServiceRuntimeSettings.Current = ServiceRuntimeSettings.Load(scope.ServiceProvider.GetRequiredService<DatabaseContext>());

            host.Run();
        }
    }

    /// <summary>
    /// Plain data holder with settable properties and no logic.
    /// </summary>
    public class RegistrationInfo
    {
        public string objectId { get; set; }
        public string objectUID { get; set; }
        public string memorytag { get; set; }
        public int typeSoftware { get; set; }
        public int idObjectGoods { get; set; }
    }
}
