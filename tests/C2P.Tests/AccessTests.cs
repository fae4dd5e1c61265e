/*
 * Drives the site the way a browser would, to check the device shell. A fresh Sito starts with no
 * device cookie, so it is sent to the enrolment page. Enrol posts an e-mail and a key, and on
 * success leaves the browser on /Default. The menu links shown there depend on the user's rights
 * in Diritti. Sito.Admin opens a page as the enrolled administrator.
 */
using System;
using Xunit;

namespace C2P.Tests
{
    /// <summary>
    /// shell dei siti: registrazione dispositivo, controllo accessi, menu, login di default
    /// </summary>
    public class AccessTests
    {
        [Fact]
        public void NewDevice_IsSentToUserAdmin_EnrolsWithItsKey_ThenSeesTheStartPageWithTheMenu()
        {
            // A new Sito has no device cookie yet, so asking for Default lands on /UserAdmin
            // instead.
            var browser = new Sito();
            browser.Get("Default");
            Assert.Equal("/UserAdmin", browser.Url.AbsolutePath);

            browser.Enrol("admin@c2p.local", "C2P-FIRST-ACCESS");

            Assert.Equal("/Default", browser.Url.AbsolutePath);
            Assert.Contains("href=\"AgentsMan\"", browser.Html);
            Assert.Contains("href=\"UserAdmin\"", browser.Html);
            // il cookie del dispositivo basta a una nuova sessione
            Assert.Equal("/Default", Sito.Admin("Default").Url.AbsolutePath);
        }

        [Fact]
        public void WrongInputs_GetTheirMessages()
        {
            var browser = new Sito();
            browser.Enrol("admin@c2p.local", "WRONG-KEY");
            Assert.Equal("/UserAdmin", browser.Url.AbsolutePath);
            Assert.Contains("Wrong key for this user.", browser.Html);
            // A failed enrolment must not leave the SW_DeviceAuth cookie behind, or the device
            // would pass later checks.
            Assert.Null(browser.Cookies.GetCookies(new Uri(Sito.Base))["SW_DeviceAuth"]);

            // The three messages cover an unknown e-mail and a malformed address, in addition to
            // the wrong key checked above.
            browser.Enrol("nobody@c2p.local", "X");
            Assert.Contains("Unknown user: this e-mail is not registered.", browser.Html);
            browser.Enrol("not-an-email", "X");
            Assert.Contains("Please type a valid e-mail address.", browser.Html);
        }

        [Fact]
        public void UserWithoutAdminRight_DoesNotGetTheAdminMenu()
        {
            string k = Db.NewCode();
            // A throwaway user with its own key, under a code from Db.NewCode so runs don't
            // collide; the next insert gives it only the 'User' right for C2P.
            Db.Scalar("INSERT INTO Utenti (USER_NAME, authKey) VALUES (@p0, 'KEY-USER')", k + "@c2p.local");
            Db.Scalar("INSERT INTO Diritti VALUES (@p0, 'C2P', 'User')", k + "@c2p.local");
            var browser = new Sito();

            browser.Enrol(k + "@c2p.local", "KEY-USER");

            Assert.Equal("/Default", browser.Url.AbsolutePath);
            Assert.DoesNotContain("href=\"AgentsMan\"", browser.Html);
            Assert.DoesNotContain("href=\"UserAdmin\"", browser.Html);
        }

        [Fact]
        public void Login_SignsInTheDefaultUser()
        {
            var browser = new Sito();
            // login.aspx asks for nothing: it signs in the default user and redirects to /Default.
            browser.Get("login.aspx");
            Assert.Equal("/Default", browser.Url.AbsolutePath);
            Assert.Contains("Cost to plant", browser.Html);
        }
    }
}
