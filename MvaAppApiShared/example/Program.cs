using System;
using MvaAppApiShared.Exceptions;
using MvaAppApiShared.Info;
using MvaAppApiShared.Services;

namespace MvaAppApiShared.Example
{
    /// <summary>
    /// Prints the app and keyword catalogue, then the event name of the GUID given as argument.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            foreach (var app in new MvaApplicationInfoHolder().MvaAppInfos)
            {
                // Cortana's port throws by design, so only the test apps print one.
                var port = app is MvaTestAppsCommonInfo ? $", port {app.ApiCommunicationPort}" : "";
                Console.WriteLine($"{app.ApplicationName}: {app.ApplicationUserModelId}{port}");
            }

            var helper = new KeywordActivationModelHelper();
            foreach (var keyword in helper.KeywordActivationModels)
            {
                Console.WriteLine($"{keyword} -> {helper.GetEventGuidName(keyword.Guid)}");
            }

            if (args.Length == 0)
            {
                return 0;
            }

            try
            {
                Console.WriteLine($"{args[0]}: {helper.GetEventGuidName(args[0])}");
                return 0;
            }
            catch (UnknownKeywordActivationModelException exception)
            {
                Console.WriteLine(exception.Message);
                return 1;
            }
        }
    }
}
