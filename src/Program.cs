// Stands in for the portal that loads the module.
using GALREVAN.Framework.MvcModules;
using Weikio.PluginFramework.Abstractions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();
// Portal is registered twice, once for each interface, so each interface resolves its own
// singleton instance.
builder.Services.AddSingleton<IPluginCatalog, Portal>().AddSingleton<IPortalSettingService, Portal>().AddSingleton(new TenantSettings("portal"));
var app = builder.Build();
app.MapRazorPages();
app.Run();

class Portal : IPluginCatalog, IPortalSettingService
{
    /// <summary>
    /// Returns an empty JSON object for every application id.
    /// </summary>
    public Task<string> GetPortalSettingAsync(string applicationId) => Task.FromResult("{}");
}
