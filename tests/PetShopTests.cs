/*
 * End-to-end checks of the pet pages against the running site: sign-up and login, the breed pages,
 * ordering a pet, logging in from a pet's page, and searching. Each test first puts its own rows
 * into the database with sqlite3, then drives the site over HTTP, and then reads the outcome back
 * from the same database. The names each test uses differ from those of every other test, so the
 * shared database does not let one test's rows break another's checks.
 */
using Xunit;
using static Tests.Browser;

namespace Tests
{
    public class PetShopTests
    {
        [Fact]
        public void SignUpLogsInAndLoginLogsOut()
        {
            var browser = new Browser();
            // A malformed email keeps the visitor on the sign-up form with the error message. The
            // last argument makes Post fetch that form's antiforgery token first.
            Assert.Contains("Please Enter Correct Email Address", browser.Post("/Login/Signup", "Name=petOwner&Email=wrong&Password=password1", "/Login/Signup"));
            // A valid sign-up redirects to Welcome, and the following Get shows that the same
            // session is already logged in under the new name.
            Assert.Equal("/Login/Welcome", browser.Post("/Login/Signup", "Name=petOwner&Email=owner@shop.com&Password=password1", "/Login/Signup"));
            Assert.Contains("Welcome petOwner", browser.Get("/Login/Welcome"));
            // JoinDate is compared as text, so this passes only if sign-up wrote a join date from
            // that year on, not an empty value.
            Assert.Equal("1", Sql("select count(*) from Users where Name = 'petOwner' and JoinDate > '2026';"));
            // Login's checkUserName answers with a quoted JSON message, while
            // Account/CheckUserName in ShopTests answers true or false.
            Assert.Equal("\"Username is not available, try another\"", browser.Get("/Login/checkUserName?name=petOwner"));
            Assert.Equal("\"Username is available\"", browser.Get("/Login/checkUserName?name=nobodyYet"));
            Assert.Equal("/", browser.Get("/Login/Logout"));
            // A wrong password redirects to WrongLogin without logging in.
            Assert.Equal("/Login/WrongLogin", browser.Post("/Login/LoginInfo", "Name=petOwner&Password=wrong"));
            // The last login is reset to a known old value, so the check after the next login
            // passes only if that login writes a newer one.
            Sql("update Users set LastLoginDate = '2026-01-01 00:00:00' where Name = 'petOwner';");
            Assert.Equal("/", browser.Post("/Login/LoginInfo", "Name=petOwner&Password=password1"));
            Assert.Equal("1", Sql("select count(*) from Users where Name = 'petOwner' and LastLoginDate > '2026-01-02';"));
        }

        [Fact]
        public void EachBreedPageListsItsPets()
        {
            // Each row holds the page name, the pet type and the stored category. The Bulldogs
            // page is checked against category Bully rather than its own name.
            var breeds = new[,] { { "Poodles", "dog", "Poodles" }, { "Bulldogs", "dog", "Bully" }, { "Dachshunds", "dog", "Dachshunds" },
                { "Beagles", "dog", "Beagles" }, { "Boxers", "dog", "Boxers" }, { "Bengal", "cat", "Bengal" }, { "Birman", "cat", "Birman" },
                { "Bombay", "cat", "Bombay" }, { "Burmese", "cat", "Burmese" }, { "Lovebirds", "parrot", "Lovebirds" },
                { "Caiquess", "parrot", "Caiquess" }, { "Parrotlets", "parrot", "Parrotlets" } };
            var browser = new Browser();
            for (int i = 0; i < breeds.GetLength(0); i++)
            {
                // AddPet returns the new PID, which the expected details link on the breed page
                // must carry.
                var id = AddPet("Pet" + breeds[i, 0], breeds[i, 1], breeds[i, 2], 100);
                Assert.Contains("<a href=\"/Pet/Details/" + id + "\">Pet" + breeds[i, 0] + "</a>", browser.Get("/Pet/" + breeds[i, 0]));
            }
        }

        [Fact]
        public void OrderingAPetSavesTheOrderAndLowersItsQuantity()
        {
            var id = AddPet("Buddy", "dog", "Beagles", 400, 5);
            // Without a session, the details page points to wrongdetails for this pet instead of
            // showing an order form.
            Assert.Contains("/Pet/wrongdetails/" + id, new Browser().Get("/Pet/Details/" + id));
            var browser = LoggedIn("petBuyer", "Login");
            Assert.Contains("action=\"/Order/OrderInfo/" + id + "\"", browser.Get("/Pet/Details/" + id));
            // picker is the quantity. Ordering 2 pets at 400 should store price 2 × 400 = 800 and
            // quantity 2, and leave 5 − 2 = 3 in Pets.
            Assert.Equal("/Order/Confirmation", browser.Post("/Order/OrderInfo/" + id, "Mobile=923001234567&VisaCard=1234567812345678&Address=Lahore&picker=2"));
            Assert.Equal("800|2|petBuyer", Sql($"select o.Price, o.Quantity, u.Name from Orders o join Users u on u.UID = o.UID where u.Name = 'petBuyer' and o.PID = {id};"));
            Assert.Equal("3", Sql($"select Quantity from Pets where PID = {id};"));
            Assert.Contains("order is placed", browser.Get("/Order/Confirmation"));
        }

        [Fact]
        public void LoginFromWrongdetailsLandsBackOnThePetsPage()
        {
            var id = AddPet("Kitty", "cat", "Bombay", 300);
            AddUser("catLover", "password1");
            var browser = new Browser();
            // Opening wrongdetails first matters: the successful login below is expected to
            // redirect back to this pet's details page.
            Assert.Contains("action=\"/Order/LoginInfo\"", browser.Get("/Pet/wrongdetails/" + id));
            // A wrong password on this form redirects to Order/WrongLogin rather than
            // Login/WrongLogin.
            Assert.Equal("/Order/WrongLogin", browser.Post("/Order/LoginInfo", "Name=catLover&Password=wrong"));
            Assert.Equal("/Pet/Details/" + id, browser.Post("/Order/LoginInfo", "Name=catLover&Password=password1"));
            Assert.Equal("1", Sql("select count(*) from Users where Name = 'catLover' and LastLoginDate > '2026-01-02';"));
            // Order/Login serves the same form, which posts to Order/LoginInfo.
            Assert.Contains("action=\"/Order/LoginInfo\"", browser.Get("/Order/Login"));
        }

        [Fact]
        public void PetSearchFindsByNameCatagoryAndPrice()
        {
            // The prices straddle both bounds, so the range check below shows that 9000 and 9200
            // are included and that 8999 and 9201 are not.
            foreach (var price in new[] { 8999, 9000, 9100, 9200, 9201 })
            {
                AddPet("Priced" + price, "parrot", "Searchable", price);
            }
            var browser = new Browser();
            Assert.Contains("action=\"/Search/SearchItems\"", browser.Get("/Search/CustomSearch"));
            Assert.Contains(">Priced9100<", browser.Post("/Search/SearchItems", "search=Priced9100"));
            // All five pets share type parrot and the category Searchable, which no other test
            // uses, so exactly five names come back.
            Assert.Equal(5, Names(browser.Get("/Search/SearchByCatagoryAndName?type=parrot&catagory=Searchable")).Length);
            Assert.Equal(new[] { "Priced9000", "Priced9100", "Priced9200" }, Names(browser.Get("/Search/SearchByPrice?min=9000&max=9200")));
        }
    }
}
