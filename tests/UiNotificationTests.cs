/*
 * Builds a notification the way NotificationHelpers expects, requests the hosted app with it, and
 * checks the rendered message.
 */
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class UiNotificationTests
{
    [Fact]
    public async Task PageShowsTheNotificationFromTheAddress()
    {
        var notification = DataProtectionProvider.Create("Portal").CreateProtector("UiNotification").Protect("{\"Message\":\"Saved.\"}");
        // Protect returns base64url text, so it needs no URL escaping here.
        var page = await new WebApplicationFactory<Program>().CreateClient().GetStringAsync("/?notification=" + notification);
        Assert.Contains("<p>Saved.</p>", page);
    }
}
