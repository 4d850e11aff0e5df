CREATE TABLE IF NOT EXISTS company (
  CompanyID int NOT NULL PRIMARY KEY,
  CompanyName varchar(40) NOT NULL,
  PrimaryContact int,
  Web varchar(50),
  Email varchar(50),
  AddressTitle varchar(50),
  Address varchar(60),
  City varchar(30),
  Region varchar(20),
  PostalCode varchar(15),
  Country varchar(20),
  Phone varchar(25),
  Fax varchar(20)
);

CREATE TABLE IF NOT EXISTS personcontact (
  ContactID int NOT NULL PRIMARY KEY,
  Title varchar(20),
  FirstName varchar(30),
  MiddleName varchar(30),
  LastName varchar(30),
  CompanyID int,
  HomePhone varchar(25),
  MobilePhone varchar(25),
  AddressTitle varchar(50),
  Address varchar(60),
  City varchar(30),
  Region varchar(20),
  PostalCode varchar(15),
  Country varchar(20),
  Phone varchar(25),
  Fax varchar(20)
);

CREATE TABLE IF NOT EXISTS products (
  ProductID int NOT NULL PRIMARY KEY,
  ProductName varchar(40) NOT NULL,
  CategoryID int,
  UnitName varchar(10),
  UnitScale int,
  InStock int,
  Price decimal,
  DiscontinuedPrice decimal
);

CREATE TABLE IF NOT EXISTS orders (
  OrderID int NOT NULL PRIMARY KEY,
  CompanyID int,
  ContactID int,
  OrderDate datetime NOT NULL,
  Freight decimal,
  ShipDate datetime,
  ShipCompanyID int,
  Discount decimal
);
