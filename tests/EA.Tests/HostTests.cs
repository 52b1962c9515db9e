/*
 * Drives the product copy of the site over plain HTTP and checks the behaviour that sits in front
 * of the pages. It covers the sign-in form and its cookie, the licence redirect, the root
 * redirect, and a precompiled page that reads the database. Each test takes its session from the
 * shared Site fixture with behindCheck false, so none of them passes through the BehindCheck
 * module.
 */
using System.Net;
using Xunit;

namespace EA.Tests
{
    [Collection("site")]
    public class HostTests
    {
        private readonly Site _site;

        public HostTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void SignInSetsTheCookieAndLeadsOnAndRefusesAnEmptyName()
        {
            // Auto-redirect is off in Site.Client, so the 302 itself can be asserted; one cookie
            // container carries the session through the GET and both POSTs.
            var client = _site.Client(false);
            var page = client.GetStringAsync("login").Result;
            // The single anti-forgery token read here is reused for both posts below.
            var token = Data.Token(page);

            // An empty name is answered 200 with the form shown again and its message, not with a
            // redirect.
            var refused = client.PostAsync("login", Site.Form("__RequestVerificationToken", token, "user", "")).Result;
            Assert.Equal(HttpStatusCode.OK, refused.StatusCode);
            Assert.Contains("الرجاء إدخال اسم المستخدم", refused.Content.ReadAsStringAsync().Result);

            var answer = client.PostAsync("login", Site.Form("__RequestVerificationToken", token, "user", "sara")).Result;
            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            Assert.Equal("/", answer.Headers.Location.OriginalString);
            // Matched by prefix because the header carries cookie attributes after the value.
            Assert.Contains(answer.Headers.GetValues("Set-Cookie"), cookie => cookie.StartsWith("EA_USER=sara"));
        }

        [Fact]
        public void TheLicenceCheckSendsArchitectPagesToExpired()
        {
            // Only the behind copy gets the BehindCheck module in Site.Start, so in the product
            // copy even a signed-in session is sent to /expired.
            var answer = _site.SignedIn("sara", false).GetAsync("EAM/architect/index").Result;
            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            Assert.EndsWith("/expired", answer.Headers.Location.OriginalString);
            // The expired page answers without a session, which is also why Site.Start polls it to
            // know a server is up.
            Assert.Contains("الترخيص غير صالح", _site.Client(false).GetStringAsync("expired").Result);
        }

        [Fact]
        public void TheRootLeadsToTheLandscapes()
        {
            var answer = _site.Client(false).GetAsync("").Result;
            Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
            Assert.EndsWith("/EAM/landscapes/index", answer.Headers.Location.OriginalString);
        }

        [Fact]
        public void APrecompiledPageShowsTheCategoryFromTheDatabase()
        {
            var page = _site.Client(false).GetStringAsync("EAM/catalogs/components_target.cshtml?cat=4").Result;
            Assert.Contains("<h1>التطبيقات</h1>", page);
        }
    }
}
