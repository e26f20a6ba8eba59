using System;
using System.Configuration;
using System.Reflection;
using Xunit;

// The tests share the back-end stand-in's port (App.config's 127.0.0.1:18080) and the forms' message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace WinPos.Tests
{
    internal static class MonoConfiguration
    {
        /// <summary>
        /// Under Mono the first use of System.Web's configuration (HttpUtility in the stand-in, the
        /// SOAP client of PosWebServiceTests) hands the domain's configuration to System.Web, which reads no App.config:
        /// appSettings would read as null from then on. Let that happen once, before any test, and
        /// give it back to the client configuration; it is not taken again.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            Type.GetType("System.Web.HttpUtility, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
                .GetMethod("ParseQueryString", new[] { typeof(string) }).Invoke(null, new object[] { "a=b" });
            object section = System.Web.Services.Configuration.WebServicesSection.Current;
            var clientSystem = Activator.CreateInstance(Type.GetType("System.Configuration.ClientConfigurationSystem, System.Configuration"), true);
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { clientSystem });
        }
    }
}
