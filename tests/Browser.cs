using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One user's session with the started program (SHOP_URL), and the tests' own rows, put into its
    /// database (SHOP_DB) with sqlite3.
    /// </summary>
    public class Browser
    {
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("SHOP_URL"))
        };

        /// <summary>The status of a GET, or of a POST of the form fields when they are given.</summary>
        public HttpStatusCode Status(string path, string fields = null)
        {
            var response = fields == null ? client.GetAsync(path) : client.PostAsync(path, new StringContent(fields, Encoding.UTF8, "application/x-www-form-urlencoded"));
            return response.Result.StatusCode;
        }

        /// <summary>Where the page redirects to, else the page.</summary>
        public string Get(string path)
        {
            return Read(client.GetAsync(path).Result);
        }

        /// <summary>
        /// Posts the form fields, with the antiforgery token of the form on tokenPage when one is named;
        /// returns where the answer redirects to, else the page.
        /// </summary>
        public string Post(string path, string fields, string tokenPage = null)
        {
            if (tokenPage != null)
            {
                fields += "&__RequestVerificationToken=" + Regex.Match(Get(tokenPage), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            }
            return Read(client.PostAsync(path, new StringContent(fields, Encoding.UTF8, "application/x-www-form-urlencoded")).Result);
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.True(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Found, response.Content.ReadAsStringAsync().Result);
            return response.Headers.Location != null ? response.Headers.Location.OriginalString : response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The names in a JSON search's answer, sorted.</summary>
        public static string[] Names(string json)
        {
            return Regex.Matches(json, "\"Name\":\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(n => n).ToArray();
        }

        public static string Sql(string sql)
        {
            var start = new ProcessStartInfo("sqlite3", "-cmd \".timeout 5000\" \"" + Environment.GetEnvironmentVariable("SHOP_DB") + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            using (var sqlite = Process.Start(start))
            {
                sqlite.StandardInput.Write(sql);
                sqlite.StandardInput.Close();
                var output = sqlite.StandardOutput.ReadToEnd().Trim();
                sqlite.WaitForExit();
                return output;
            }
        }

        public static string AddProduct(string name, string catagory, int price, int stock = 10)
        {
            return Sql($"insert into Products(Name, Type, Catagory, Desciption, Imgae, iconImage, price) values ('{name}', 'Tab', '{catagory}', '{stock}', '/{name}.jpg', '/{name}-icon.jpg', {price}); select last_insert_rowid();");
        }

        public static string AddPet(string name, string type, string catagory, int price, int quantity = 5)
        {
            return Sql($"insert into Pets(Name, Type, Catagory, Desciption, Imgae, iconImage, price, Date, Quantity) values ('{name}', '{type}', '{catagory}', 'a pet', '/{name}.jpg', '/{name}-icon.jpg', {price}, '2026-01-01 00:00:00', {quantity}); select last_insert_rowid();");
        }

        public static string AddUser(string name, string password)
        {
            return Sql($"insert into Users(Name, Email, Password, LastLoginDate, JoinDate) values ('{name}', '{name}@shop.com', '{password}', '2026-01-01 00:00:00', '2026-01-01 00:00:00'); select last_insert_rowid();");
        }

        /// <summary>A session of a new admin who is logged in.</summary>
        public static Browser LoggedInAdmin(string name)
        {
            Sql($"insert into AdminUsers(Name, Email, Password) values ('{name}', '{name}@shop.com', 'adminpass1');");
            var browser = new Browser();
            Assert.Equal("/Admin/AfterLogin", browser.Post("/Admin/LoginInfo", "Name=" + name + "&Password=adminpass1"));
            return browser;
        }

        /// <summary>A session of a user who is logged in through the given controller's LoginInfo.</summary>
        public static Browser LoggedIn(string name, string controller)
        {
            AddUser(name, "password1");
            var browser = new Browser();
            Assert.Equal("/", browser.Post("/" + controller + "/LoginInfo", "Name=" + name + "&Password=password1"));
            return browser;
        }
    }
}
