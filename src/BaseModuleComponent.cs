/*
 * Gives MVC view components shared helpers. A JSON module string passed to InvokeAsync becomes a
 * ModuleViewModel, whose Template, when set, replaces the default view name under
 * /Views/{moduleName}/. The application id and portal settings come from constructor-injected
 * services. NotificationHelpers unprotects a notification string and reads its JSON into a message
 * record.
 */
using System.Text.Json;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

namespace GALREVAN.Framework.MvcModules
{
    public abstract class BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService, TenantSettings tenantSetting) : ViewComponent
    {
        public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);
        protected string GetApplicationId() => tenantSetting.ApplicationId;
        protected Task<string> GetPortalSetting(string applicationId) => portalSettingService.GetPortalSettingAsync(applicationId);
        /// <summary>
        /// Throws on malformed JSON, and yields null for the literal "null"; the task is already
        /// complete when returned.
        /// </summary>
        protected Task<ModuleViewModel> Process(string moduleViewModel) => Task.FromResult(JsonSerializer.Deserialize<ModuleViewModel>(moduleViewModel));
        /// <summary>
        /// For example, module "News" and view "Default" give "/Views/News/Default" when Template
        /// is null, and "/Views/News/Compact" when Template is "Compact".
        /// </summary>
        protected string GetViewPath(ModuleViewModel viewModel, string moduleName, string viewName) => $"/Views/{moduleName}/{viewModel.Template ?? viewName}";
    }

    public interface IPortalSettingService { Task<string> GetPortalSettingAsync(string applicationId); }
    public record TenantSettings(string ApplicationId);
    public record ModuleViewModel(string Template);
}

namespace GALREVAN.PortalModules.Base.Business
{
    public record UiNotificationViewModel(string Message);

    public static class NotificationHelpers
    {
        /// <summary>
        /// Unprotect only accepts payloads protected under the same application name and purpose.
        /// </summary>
        static readonly IDataProtector Protector = DataProtectionProvider.Create("Portal").CreateProtector("UiNotification");

        /// <summary>
        /// Unprotect throws on altered input or input from another key ring.
        /// </summary>
        public static UiNotificationViewModel DecryptNotificationModel(string notification) =>
            JsonSerializer.Deserialize<UiNotificationViewModel>(Protector.Unprotect(notification));
    }
}
