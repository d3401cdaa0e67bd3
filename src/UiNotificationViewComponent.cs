/*
 * Renders a notification page. It resolves the application id, awaits the portal setting lookup
 * for it, and runs the base processing on the incoming module view model. It then decrypts the
 * request's "notification" query value and passes that result, not the processed model, to
 * UiNotification.cshtml.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalModules.Base.Business;
using Weikio.PluginFramework.Abstractions;
using Microsoft.AspNetCore.Http;

namespace GALREVAN.PortalModules.UiNotification.Components
{
    public class UiNotificationViewComponent : BaseModuleComponent
    {
        #region constructors
        /// <summary>
        ///     constructor
        /// </summary>
        public UiNotificationViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService, TenantSettings tenantSetting)
            : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
        {

        }
        #endregion
        public async override Task<IViewComponentResult> InvokeAsync(string moduleViewModel )
        {
            var applicationId = GetApplicationId();
           // Awaited before Process, so the settings lookup finishes before the module view model
           // is processed.
           await GetPortalSetting(applicationId);

            ModuleViewModel viewModel = await Process(moduleViewModel);
            UiNotificationViewModel resultViewModel = NotificationHelpers.DecryptNotificationModel(HttpContext.Request.Query["notification"])
;

            // The processed model is used here only to resolve where UiNotification.cshtml lives.
            string path = GetViewPath(viewModel , "UiNotification" , "UiNotification.cshtml");
            return View(path,resultViewModel);
        }
    }
}
