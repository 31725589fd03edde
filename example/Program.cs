using System.Text.Json;

namespace GALTATEC.Licensing.Contracts.Example
{
    /// <summary>
    /// An admin panel's side of a settings save: the keys named on the command line go out with
    /// their catalogue defaults as one AdminUpdateAppSettingsRequest.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- SETTING_KEY [SETTING_KEY ...]");
                return;
            }

            var request = new AdminUpdateAppSettingsRequest();
            foreach (var arg in args)
            {
                var key = AppSettingKeys.Find(arg);
                if (key == null)
                    Console.WriteLine($"unknown setting: {arg}");
                else
                    request.Items.Add(new AdminAppSettingItem { Key = key.Key, Value = key.DefaultValue });
            }

            Console.WriteLine(LcAdminOps.UpdateAppSettings);
            Console.WriteLine(JsonSerializer.Serialize(request));
        }
    }
}
