-- The tables of MyDbLink and DBE (Models/Shop.ssdl). run.sh runs this with sqlite3 when the database file is missing.
CREATE TABLE Users (UID INTEGER PRIMARY KEY AUTOINCREMENT, Name nvarchar, Email nvarchar, Password nvarchar,
  ConformPassword int NOT NULL DEFAULT 0, LastLoginDate datetime NOT NULL, JoinDate datetime NOT NULL);
CREATE TABLE AdminUsers (UID INTEGER PRIMARY KEY AUTOINCREMENT, Name nvarchar, Email nvarchar, Password nvarchar);
CREATE TABLE Products (PID INTEGER PRIMARY KEY AUTOINCREMENT, Name nvarchar, Type nvarchar,
  Catagory nchar(10) COLLATE RTRIM, Desciption nvarchar, Imgae nvarchar, iconImage nvarchar, price int);
CREATE TABLE Pets (PID INTEGER PRIMARY KEY AUTOINCREMENT, Name nvarchar, Type nvarchar, Desciption nvarchar,
  Catagory nvarchar, Imgae nvarchar, iconImage nvarchar, price int, Date datetime, Quantity int);
CREATE TABLE Orders (OID INTEGER PRIMARY KEY AUTOINCREMENT, PID int NOT NULL, UID int NOT NULL, Quantity int NOT NULL,
  Price int NOT NULL, OrderDate datetime NOT NULL, CardNo nvarchar, Mobile nvarchar, Address nvarchar);

-- Catagory is fixed-width, as nchar(10) is in SQL Server: a shorter value is padded with blanks to 10 characters.
CREATE TRIGGER ProductsCatagoryInsert AFTER INSERT ON Products WHEN NEW.Catagory IS NOT NULL BEGIN
  UPDATE Products SET Catagory = printf('%-10s', NEW.Catagory) WHERE PID = NEW.PID;
END;
CREATE TRIGGER ProductsCatagoryUpdate AFTER UPDATE OF Catagory ON Products WHEN NEW.Catagory IS NOT NULL BEGIN
  UPDATE Products SET Catagory = printf('%-10s', NEW.Catagory) WHERE PID = NEW.PID;
END;
