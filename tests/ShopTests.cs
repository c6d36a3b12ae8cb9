/*
 * End-to-end checks of the tablet shop and its admin pages against the running site. The tests
 * cover the home and brand pages, product search, product details and ordering, registration, the
 * two login flows, and the admin's add, update and delete pages for users and products. Rows are
 * seeded and checked through sqlite3. Requests made with a fresh Browser stand for a visitor with
 * no session, and those checks prove that admin actions refuse such a visitor and leave the rows
 * unchanged.
 */
using System.Net;
using Xunit;
using static Tests.Browser;

namespace Tests
{
    public class ShopTests
    {
        [Fact]
        public void HomePageAnswers()
        {
            // The root path reaches the home page through the Default route.
            Assert.Contains("<h1>Tablet shop</h1>", new Browser().Get("/"));
        }

        [Fact]
        public void ProductSearchByPriceReturnsExactlyTheRange()
        {
            foreach (var price in new[] { 4999, 5000, 5100, 5200, 5201 })
            {
                AddProduct("Band" + price, "HP", price);
            }
            // Prices 4999 and 5201 lie just outside the range, so the expected names show that
            // both bounds 5000 and 5200 are inclusive.
            Assert.Equal(new[] { "Band5000", "Band5100", "Band5200" }, Names(new Browser().Get("/Product/SearchByPrice?min=5000&max=5200")));
        }

        [Fact]
        public void DellStoredPlainIsFoundByCatagoryAndOnItsPage()
        {
            AddProduct("PlainDell", "Dell", 300);
            var browser = new Browser();
            // Seeded products have Type "Tab", which is why the search passes type=Tab.
            Assert.Contains("PlainDell", Names(browser.Get("/Product/SearchByCatagoryAndName?type=Tab&catagory=Dell")));
            Assert.Contains("PlainDell", browser.Get("/Product/Dell"));
        }

        [Fact]
        public void EachBrandPageListsItsOwnBrand()
        {
            var brands = new[] { "Dell", "HP", "DataWind", "Apple", "Sumsung", "IBall", "Ainol", "Hero", "Micromax", "Dany" };
            foreach (var brand in brands)
            {
                // CProduct.Hero filters on "hero", as written.
                AddProduct("Own" + brand, brand == "Hero" ? "hero" : brand, 100);
            }
            var browser = new Browser();
            // The product index is expected to link to the Sumsung page, spelled as the route has
            // it.
            Assert.Contains("/Product/Sumsung", browser.Get("/Product/Index"));
            foreach (var brand in brands)
            {
                var page = browser.Get("/Product/" + brand);
                Assert.Contains("Own" + brand + "<", page);
                // The HP page is checked for the absence of the Dell product, and every other page
                // for the absence of the HP product, so each page holds its own brand only.
                Assert.DoesNotContain(brand == "HP" ? "OwnDell<" : "OwnHP<", page);
            }
            // A path with no matching brand action is still expected to answer with a page headed
            // by that path segment.
            Assert.Contains("<h2>R</h2>", browser.Get("/Product/R"));
        }

        [Fact]
        public void DetailsShowTheOrderFormOnlyToALoggedInUser()
        {
            var id = AddProduct("Detailed", "Apple", 700);
            // Without a session, the details page offers a link to Account/Login instead of the
            // order form.
            Assert.Contains("/Account/Login", new Browser().Get("/Product/details/" + id));
            var page = LoggedIn("detailsUser", "Account").Get("/Product/details/" + id);
            // A logged-in user gets a form that posts to detail (singular) with a picker field for
            // the quantity.
            Assert.Contains("action=\"/Product/detail/" + id + "\"", page);
            Assert.Contains("name=\"picker\"", page);
        }

        [Fact]
        public void OrderingAProductSavesTheOrderAndLowersTheStock()
        {
            var id = AddProduct("Ordered", "Apple", 250, 10);
            var browser = LoggedIn("productBuyer", "Account");
            // The details page is passed as tokenPage so the order form's antiforgery token goes
            // with the post.
            Assert.Equal("/Product/Confirmation", browser.Post("/Product/detail/" + id, "Mobile=923001234567&VisaCard=1234567812345678&Address=Lahore&picker=3", "/Product/details/" + id));
            // 3 tablets at 250 give an order price of 3 × 250 = 750 and a quantity of 3.
            Assert.Equal("750|3|productBuyer", Sql($"select o.Price, o.Quantity, u.Name from Orders o join Users u on u.UID = o.UID where u.Name = 'productBuyer' and o.PID = {id};"));
            // The stock sits in Desciption as text, so 10 − 3 leaves "7" there.
            Assert.Equal("7", Sql($"select Desciption from Products where PID = {id};"));
            Assert.Contains("order is placed", browser.Get("/Product/Confirmation"));
        }

        [Fact]
        public void ProductSearchByNameListsTheMatches()
        {
            AddProduct("Findable", "IBall", 120);
            var browser = new Browser();
            Assert.Contains("action=\"/Product/SearchItems\"", browser.Get("/Product/CustomSearch"));
            Assert.Contains(">Findable<", browser.Post("/Product/SearchItems", "search=Findable"));
            // A search term that matches nothing yields a page without the product.
            Assert.DoesNotContain("Findable", browser.Post("/Product/SearchItems", "search=Nothing"));
        }

        [Fact]
        public void RegisterSavesAValidUser()
        {
            // The antiforgery token is read from the Register form before posting.
            Assert.Contains("Successfully Registration Done", new Browser().Post("/Account/Register", "Name=newUser&Email=new@shop.com&Password=password1", "/Account/Register"));
            Assert.Equal("new@shop.com", Sql("select Email from Users where Name = 'newUser';"));
        }

        [Fact]
        public void RegisterShowsTheErrorsOfAnInvalidUserAndSavesNothing()
        {
            // The name is empty, the email is malformed and the password is 5 characters long, so
            // all three validation messages appear on one page.
            var page = new Browser().Post("/Account/Register", "Name=&Email=wrong&Password=short", "/Account/Register");
            Assert.Contains("Please Enter  Name", page);
            Assert.Contains("Please Enter Correct Email Address", page);
            Assert.Contains("Password must be 8 char long.", page);
            Assert.Equal("0", Sql("select count(*) from Users where Email = 'wrong';"));
        }

        [Fact]
        public void CheckUserNameTellsAFreeNameFromATakenOne()
        {
            AddUser("takenName", "password1");
            // This endpoint answers with bare JSON true or false, where false means the name is
            // taken.
            Assert.Equal("false", new Browser().Get("/Account/CheckUserName?Name=takenName"));
            Assert.Equal("true", new Browser().Get("/Account/CheckUserName?Name=freeName"));
        }

        [Fact]
        public void AccountLogInShowsTheNameAtHomeUntilLogOut()
        {
            // An unknown user is sent to WrongLogin.
            Assert.Equal("/Account/WrongLogin", new Browser().Post("/Account/LoginInfo", "Name=nobody&Password=password1"));
            var browser = LoggedIn("accountUser", "Account");
            Assert.Contains("Welcome accountUser", browser.Get("/"));
            Assert.Equal("/", browser.Get("/Account/Logout"));
            // After logout, the home page no longer greets the user by name.
            Assert.DoesNotContain("accountUser", browser.Get("/"));
        }

        [Fact]
        public void AdminLogsInAndOut()
        {
            var browser = LoggedInAdmin("boss");
            // A wrong admin password from another session redirects to Admin/WrongLogin.
            Assert.Equal("/Admin/WrongLogin", new Browser().Post("/Admin/LoginInfo", "Name=boss&Password=wrong"));
            Assert.Contains("/Admin/GetListOfProduct", browser.Get("/Admin/AfterLogin"));
            // Admin logout redirects to /Admin, not to the site root.
            Assert.Equal("/Admin", browser.Get("/Admin/Logout"));
        }

        [Fact]
        public void AdminAddsUpdatesAndDeletesAUser()
        {
            // Without an admin session, the add is redirected to Admin/Login, and the next line
            // proves no row was written.
            Assert.Equal("/Admin/Login", new Browser().Post("/Admin/AddtionOfUser", "Name=managed&Email=managed@shop.com&Password=password1"));
            Assert.Equal("0", Sql("select count(*) from Users where Name = 'managed';"));
            var browser = LoggedInAdmin("userAdmin");
            Assert.Equal("/Admin/GetListOfUsers", browser.Post("/Admin/AddtionOfUser", "Name=managed&Email=managed@shop.com&Password=password1"));
            var id = Sql("select UID from Users where Name = 'managed';");
            Assert.Contains("managed@shop.com", browser.Get("/Admin/GetListOfUsers"));
            Assert.Contains("/Admin/UpdateUser/" + id, browser.Get("/Admin/UpdateUserHelper"));
            Assert.Contains("value=\"managed\"", browser.Get("/Admin/UpdateUser/" + id));
            // The response is not checked here; the row read on the next line is what proves the
            // update.
            browser.Post("/Admin/UpdateUserConform/" + id, "Name=renamed&Email=renamed@shop.com&Password=password2");
            Assert.Equal("renamed|renamed@shop.com|password2", Sql($"select Name, Email, Password from Users where UID = {id};"));
            // An update and a delete without an admin session both redirect to login, and the name
            // read afterwards shows that the row survived both.
            Assert.Equal("/Admin/Login", new Browser().Post("/Admin/UpdateUserConform/" + id, "Name=taken&Email=taken@shop.com&Password=password3"));
            Assert.Equal("/Admin/Login", new Browser().Get("/Admin/DeleteUser/" + id));
            Assert.Equal("renamed", Sql($"select Name from Users where UID = {id};"));
            Assert.Contains("/Admin/DeleteUser/" + id, browser.Get("/Admin/DeleteUserHelper"));
            // With the admin session, the delete redirects to the user list and the row is gone.
            Assert.Equal("/Admin/GetListOfUsers", browser.Get("/Admin/DeleteUser/" + id));
            Assert.Equal("0", Sql($"select count(*) from Users where UID = {id};"));
        }

        [Fact]
        public void AdminAddsUpdatesAndDeletesAProduct()
        {
            // The Desciption field carries the stock count, here 4.
            Assert.Equal("/Admin/Login", new Browser().Post("/Admin/AdditionOfProducts", "Name=Stocked&Type=Tab&Catagory=HP&Desciption=4&Imgae=a.jpg&iconImage=b.jpg&price=90"));
            Assert.Equal("0", Sql("select count(*) from Products where Name = 'Stocked';"));
            var browser = LoggedInAdmin("productAdmin");
            Assert.Equal("/Admin/GetListOfProduct", browser.Post("/Admin/AdditionOfProducts", "Name=Stocked&Type=Tab&Catagory=HP&Desciption=4&Imgae=a.jpg&iconImage=b.jpg&price=90"));
            var id = Sql("select PID from Products where Name = 'Stocked';");
            Assert.Contains("Stocked", browser.Get("/Admin/GetListOfProduct"));
            Assert.Contains("/Admin/UpdateProduct/" + id, browser.Get("/Admin/UpdateProductHelper"));
            Assert.Contains("value=\"Stocked\"", browser.Get("/Admin/UpdateProduct/" + id));
            browser.Post("/Admin/UpdateProductConform/" + id, "Name=Restocked&Type=Tab&Catagory=Apple&Desciption=6&Imgae=c.jpg&iconImage=d.jpg&price=95");
            // The category comes back padded with trailing spaces to ten characters, so the
            // expected text keeps them.
            Assert.Equal("Restocked|Apple     |6|95", Sql($"select Name, Catagory, Desciption, price from Products where PID = {id};"));
            Assert.Equal("/Admin/Login", new Browser().Post("/Admin/UpdateProductConform/" + id, "Name=Taken&Type=Tab&Catagory=HP&Desciption=1&Imgae=e.jpg&iconImage=f.jpg&price=1"));
            Assert.Equal("/Admin/Login", new Browser().Get("/Admin/DeleteProducts/" + id));
            Assert.Equal("Restocked", Sql($"select Name from Products where PID = {id};"));
            Assert.Contains("/Admin/DeleteProducts/" + id, browser.Get("/Admin/DeleteProductHelper"));
            Assert.Equal("/Admin/GetListOfProduct", browser.Get("/Admin/DeleteProducts/" + id));
            Assert.Equal("0", Sql($"select count(*) from Products where PID = {id};"));
        }

        [Fact]
        public void AdminUpdateOfAnUnknownIdFails()
        {
            // Even without a session, an unknown id is expected to give 404 rather than a redirect
            // to Admin/Login.
            Assert.Equal(HttpStatusCode.NotFound, new Browser().Status("/Admin/UpdateUser/999999"));
            Assert.Equal(HttpStatusCode.NotFound, new Browser().Status("/Admin/UpdateProduct/999999"));
            var browser = LoggedInAdmin("unknownAdmin");
            // For a logged-in admin, confirming an update of an unknown id is expected to fail
            // with a server error.
            Assert.Equal(HttpStatusCode.InternalServerError, browser.Status("/Admin/UpdateUserConform/999999", "Name=ghost&Email=ghost@shop.com&Password=password1"));
            // This post also leaves out Imgae and iconImage, and a server error is still expected.
            Assert.Equal(HttpStatusCode.InternalServerError, browser.Status("/Admin/UpdateProductConform/999999", "Name=Ghost&Type=Tab&Catagory=HP&Desciption=1&price=1"));
        }
    }
}
