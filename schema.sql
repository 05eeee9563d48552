-- FenveVex database: one table per model class, columns named as the model properties.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS AdminUser (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(50),
  Pwd VARCHAR(100),
  CreatDate DATETIME,
  LoginCount INT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Businessmen (
  BID INT AUTO_INCREMENT PRIMARY KEY,
  PID INT,
  BName VARCHAR(50),
  BTel VARCHAR(50),
  BMobile VARCHAR(50),
  BMail VARCHAR(100),
  BJoinTime DATETIME,
  BRemark VARCHAR(500),
  BAddress VARCHAR(200),
  BRecommender VARCHAR(50),
  BContact VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Card (
  CardID INT AUTO_INCREMENT PRIMARY KEY,
  CardName VARCHAR(50),
  CardPer DECIMAL(18,2)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Membership (
  MID INT AUTO_INCREMENT PRIMARY KEY,
  MNumber INT,
  MName VARCHAR(50),
  MSex INT,
  MTel VARCHAR(50),
  MMobile VARCHAR(50),
  MMail VARCHAR(100),
  MCompany VARCHAR(100),
  MJoinTime DATETIME,
  MTotalConsume DECIMAL(18,2),
  MEnableMoney DECIMAL(18,2),
  CardID INT,
  MTotalIntegral INT,
  MRemark VARCHAR(500),
  MAddress VARCHAR(200),
  MBirthday DATETIME,
  MRecommender VARCHAR(50),
  MCardType VARCHAR(50),
  MCardNum VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS AddConsumeHistory (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  MID INT,
  MName VARCHAR(50),
  AddOrConsume DECIMAL(18,2),
  Type INT,
  Integral INT,
  AdminName VARCHAR(50),
  CreatDate DATETIME
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Gifts (
  GID INT AUTO_INCREMENT PRIMARY KEY,
  GiftName VARCHAR(50),
  GIntegral INT,
  GRemark VARCHAR(500)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS ChangeHistory (
  CID INT AUTO_INCREMENT PRIMARY KEY,
  MID INT,
  MName VARCHAR(50),
  GID INT,
  GCount INT,
  Integral INT,
  CreatDate DATETIME,
  AdminName VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS ProductClass (
  CID INT AUTO_INCREMENT PRIMARY KEY,
  ClassName VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Products (
  PID INT AUTO_INCREMENT PRIMARY KEY,
  CID INT,
  ProductName VARCHAR(100),
  Unit VARCHAR(20),
  Amount INT,
  AddTime DATETIME,
  AddUser VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS ProductHistory (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  PID INT,
  State INT,
  Remark VARCHAR(500),
  Amount INT,
  AddTime DATETIME,
  AddUser VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

-- The first administrator (admin / admin123; Pwd is DESEncrypt.Encrypt("admin123")): no page
-- can add one before somebody has signed in.
INSERT INTO AdminUser (UserName, Pwd, CreatDate, LoginCount)
SELECT 'admin', '1FA978DAE3832A8B1B25978D47B087A3', NOW(), 0 FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM AdminUser);

-- Gifts: no page of this program adds them.
INSERT INTO Gifts (GiftName, GIntegral, GRemark)
SELECT * FROM (SELECT '保温杯', 50, '不锈钢保温杯' UNION ALL SELECT '雨伞', 80, '折叠伞' UNION ALL SELECT '购物袋', 20, '环保购物袋') g
WHERE NOT EXISTS (SELECT 1 FROM Gifts);
