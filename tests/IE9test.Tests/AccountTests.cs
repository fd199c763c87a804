/*
 * Drives the site's account pages over HTTP through the shared Site fixture, covering
 * registration, login, password change and log-out. Each test makes fresh user names with NewName,
 * so tests never meet a name left by another test on the shared site. A new Client starts signed
 * out, because each Client carries its own cookies. Redirects are not followed, so the tests read
 * Location to see where the site sends the visitor.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace IE9test.Tests
{
    [Collection("site")]
    public class AccountTests(Site site)
    {
        /// <summary>
        /// Every registration here uses this password, so a login with it succeeds for any name
        /// that was actually created.
        /// </summary>
        private const string Password = "pass@word1";

        /// <summary>
        /// The name is "u" plus the first 12 hex digits of a new GUID, 13 characters in all, so
        /// each call gives a name not yet registered.
        /// </summary>
        private static string NewName() => "u" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// ReturnUrl is added only when given, escaped so "/About.aspx" goes as "%2FAbout.aspx".
        /// The keys are the ends of the control names, which Client.Post resolves, and Email is
        /// built from the name so it is new each time too.
        /// </summary>
        private Answer Register(Client client, string name, string returnUrl = null, string confirm = Password) =>
            client.Post("/Account/Register.aspx" + (returnUrl == null ? "" : "?ReturnUrl=" + Uri.EscapeDataString(returnUrl)), new()
            {
                ["UserName"] = name, ["Password"] = Password, ["ConfirmPassword"] = confirm, ["Email"] = name + "@example.com",
                ["Question"] = "Colour?", ["Answer"] = "blue", ["StepNextButtonButton"] = "Create User",
            });

        /// <summary>
        /// A successful login redirects, so Location is set, while a refused one shows the form
        /// again with status 200 and no Location.
        /// </summary>
        private static Answer LogIn(Client client, string name, string password, string returnUrl = "/About.aspx") =>
            client.Post("/Account/Login.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl),
                new() { ["UserName"] = name, ["Password"] = password, ["LoginButton"] = "Log In" });

        /// <summary>
        /// A local path must be kept as the target, while a missing, absolute, protocol-relative or
        /// backslash-led ReturnUrl must all end at "/".
        /// </summary>
        [Theory]
        [InlineData("/About.aspx", "/About.aspx")]
        [InlineData(null, "/")]
        [InlineData("http://example.com/", "/")]
        [InlineData("//example.com", "/")]
        [InlineData("/\\example.com", "/")]
        public void Register_signs_in_and_goes_only_to_a_local_ReturnUrl(string returnUrl, string location)
        {
            var client = new Client(site);
            string name = NewName();
            Assert.Equal(location, Register(client, name, returnUrl).Location);
            // The sign-in lives in this client's cookies, so only the same client sees the
            // welcome.
            Assert.Contains("Welcome " + name + "!", client.Get("/About.aspx").Text);
        }

        [Fact]
        public void Register_refuses_a_differing_confirmation_and_a_taken_name()
        {
            string name = NewName();
            // The mismatched confirmation must not create the user, which the login answering 200
            // with no redirect then confirms.
            Assert.Contains("must match", Register(new Client(site), name, confirm: "other@word1").Text);
            Assert.Equal(200, LogIn(new Client(site), name, Password).Status);
            // This first registration of the name succeeds, so the next one with the same name
            // must be refused.
            Register(new Client(site), name);
            Assert.Contains("Please enter a different user name.", Register(new Client(site), name).Text);
        }

        [Fact]
        public void Login_checks_the_password_and_goes_to_ReturnUrl()
        {
            string name = NewName();
            Register(new Client(site), name);
            var client = new Client(site);
            var failed = LogIn(client, name, "wrong@word1");
            Assert.Contains("Your login attempt was not successful.", failed.Text);
            // The failed attempt must leave the client signed out.
            Assert.DoesNotContain("Welcome", client.Get("/About.aspx").Text);
            Assert.Equal("/About.aspx", LogIn(client, name, Password).Location);
            Assert.Contains("Welcome " + name + "!", client.Get("/About.aspx").Text);
        }

        [Fact]
        public void Register_link_carries_ReturnUrl_encoded()
        {
            var client = new Client(site);
            // The link must carry the whole ReturnUrl, including its own query, escaped with
            // lower-case hex. Without a ReturnUrl the link keeps an empty value.
            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b\"", client.Get("/Account/Login.aspx?ReturnUrl=%2FAbout.aspx%3Fa%3D1%26b").Body);
            Assert.Contains("href=\"Register.aspx?ReturnUrl=\"", client.Get("/Account/Login.aspx").Body);
        }

        [Fact]
        public void Change_password_needs_sign_in_and_the_current_password()
        {
            var client = new Client(site);
            // A visitor who is not signed in is redirected to login with this page's path as
            // ReturnUrl.
            Assert.Equal("/Account/Login.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx", client.Get("/Account/ChangePassword.aspx").Location);
            string name = NewName();
            Register(client, name);
            // Builds the change form around a given current password, with the same new password
            // in both new-password fields.
            Dictionary<string, string> Change(string current) => new()
            {
                ["CurrentPassword"] = current, ["NewPassword"] = "new@word2", ["ConfirmNewPassword"] = "new@word2",
                ["ChangePasswordPushButton"] = "Change Password",
            };
            Assert.Contains("Password incorrect", client.Post("/Account/ChangePassword.aspx", Change("wrong@word1")).Text);
            var changed = client.Post("/Account/ChangePassword.aspx", Change(Password));
            // Continue is posted with the success page's body, so its hidden fields come from that
            // answer and not from a fresh GET.
            var next = client.Post("/Account/ChangePassword.aspx", new() { ["ContinuePushButton"] = "Continue" }, changed.Body);
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", next.Location);
            Assert.Contains("Your password has been changed.", client.Get(next.Location).Text);
            // The old password now gets the login form back with status 200, while the new one
            // redirects.
            Assert.Equal(200, LogIn(new Client(site), name, Password).Status);
            Assert.Equal("/About.aspx", LogIn(new Client(site), name, "new@word2").Location);
        }

        [Fact]
        public void Log_out_signs_out_and_goes_to_the_root()
        {
            var client = new Client(site);
            Register(client, NewName());
            var home = client.Get("/About.aspx");
            // Log Out is a __doPostBack link whose quotes are HTML-escaped as &#39;. The match
            // takes the control's event target, which is posted with home.Body's hidden fields.
            string target = Regex.Match(home.Body, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)"">Log Out").Groups[1].Value;
            Assert.Equal("/", client.Post("/About.aspx", new() { ["__EVENTTARGET"] = target }, home.Body).Location);
            var after = client.Get("/About.aspx").Text;
            Assert.Contains("Log In", after);
            Assert.DoesNotContain("Welcome", after);
        }
    }
}
