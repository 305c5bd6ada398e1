-- EVRIRIX 数据库（MariaDB）：表与 DAL、一般处理程序调用的全部存储过程
-- 存储过程中参数会遮住同名列，所以列都用表别名限定
SET NAMES utf8mb4;

CREATE TABLE City (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50), ParentCode VARCHAR(100), SelfCode VARCHAR(100),
  DateAdd DATETIME, Lng DOUBLE, Lat DOUBLE
);
CREATE TABLE County (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(50), ParentCode VARCHAR(100), SelfCode VARCHAR(100),
  DateAdd DATETIME, Lng DOUBLE, Lat DOUBLE
);
CREATE TABLE AreaGroup (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(500), AreaCode VARCHAR(100), RankLevel VARCHAR(100),
  DateAdd DATETIME, Notes VARCHAR(500)
);
CREATE TABLE Terminal (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Phone VARCHAR(50), TownName VARCHAR(50), AreaCode VARCHAR(100), Leader VARCHAR(50),
  LeaderPhone VARCHAR(50), Statuss VARCHAR(50), Lng DOUBLE, Lat DOUBLE, RankLevel VARCHAR(100),
  Category VARCHAR(50), AddDate DATETIME, Notes VARCHAR(500)
);
CREATE TABLE Users (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(50), Password VARCHAR(50), TrueName VARCHAR(50), RankName VARCHAR(50),
  RankLevel VARCHAR(100), TouchMethod VARCHAR(100), AddDate DATETIME, ErrTimes INT NOT NULL DEFAULT 0,
  Notes VARCHAR(500)
);
CREATE TABLE SysConfig (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Ip VARCHAR(50), Port INT, AddDate DATETIME
);
CREATE TABLE HistoryInfor (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Phone VARCHAR(100), UserName VARCHAR(50), Information VARCHAR(500), IsSuccess VARCHAR(50),
  DateAdd DATETIME, RankLevel VARCHAR(100)
);
CREATE TABLE EquipOnline (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Phone VARCHAR(50), DateAdd VARCHAR(50),
  OnLine00 INT NOT NULL DEFAULT 0, OnLine01 INT NOT NULL DEFAULT 0, OnLine02 INT NOT NULL DEFAULT 0,
  OnLine03 INT NOT NULL DEFAULT 0, OnLine04 INT NOT NULL DEFAULT 0, OnLine05 INT NOT NULL DEFAULT 0,
  OnLine06 INT NOT NULL DEFAULT 0, OnLine07 INT NOT NULL DEFAULT 0, OnLine08 INT NOT NULL DEFAULT 0,
  OnLine09 INT NOT NULL DEFAULT 0, OnLine10 INT NOT NULL DEFAULT 0, OnLine11 INT NOT NULL DEFAULT 0,
  OnLine12 INT NOT NULL DEFAULT 0, OnLine13 INT NOT NULL DEFAULT 0, OnLine14 INT NOT NULL DEFAULT 0,
  OnLine15 INT NOT NULL DEFAULT 0, OnLine16 INT NOT NULL DEFAULT 0, OnLine17 INT NOT NULL DEFAULT 0,
  OnLine18 INT NOT NULL DEFAULT 0, OnLine19 INT NOT NULL DEFAULT 0, OnLine20 INT NOT NULL DEFAULT 0,
  OnLine21 INT NOT NULL DEFAULT 0, OnLine22 INT NOT NULL DEFAULT 0, OnLine23 INT NOT NULL DEFAULT 0,
  OnLineToTal INT NOT NULL DEFAULT 0
);

-- 终端通讯服务器的地址（HSysConfig 页面修改）
INSERT INTO SysConfig (Ip, Port, AddDate) VALUES ('127.0.0.1', 8888, NOW());

DELIMITER //

-- 城市
CREATE PROCEDURE CityGetDataAll() BEGIN SELECT c.* FROM City c ORDER BY c.SelfCode; END //
CREATE PROCEDURE CityGetDataBySelfCode(SelfCode VARCHAR(100)) BEGIN SELECT c.* FROM City c WHERE c.SelfCode = SelfCode; END //
CREATE PROCEDURE CityGetDataById(Id INT) BEGIN SELECT c.* FROM City c WHERE c.Id = Id; END //
CREATE PROCEDURE CityDeleteById(Id INT) BEGIN DELETE c FROM City c WHERE c.Id = Id; END //
CREATE PROCEDURE CityInsertData(Name VARCHAR(50), ParentCode VARCHAR(100), SelfCode VARCHAR(100), DateAdd DATETIME, Lng DOUBLE, Lat DOUBLE)
BEGIN INSERT INTO City (Name, ParentCode, SelfCode, DateAdd, Lng, Lat) VALUES (Name, ParentCode, SelfCode, DateAdd, Lng, Lat); END //
CREATE PROCEDURE CityUpdateData(Id INT, Name VARCHAR(50), SelfCode VARCHAR(100), Lng DOUBLE, Lat DOUBLE)
BEGIN UPDATE City c SET c.Name = Name, c.SelfCode = SelfCode, c.Lng = Lng, c.Lat = Lat WHERE c.Id = Id; END //

-- 县（市区）
CREATE PROCEDURE CountyGetDataByParentCode(ParentCode VARCHAR(100)) BEGIN SELECT c.* FROM County c WHERE c.ParentCode = ParentCode ORDER BY c.SelfCode; END //
CREATE PROCEDURE CountyGetDataById(Id INT) BEGIN SELECT c.* FROM County c WHERE c.Id = Id; END //
CREATE PROCEDURE CountyGetDataBySelfCode(SelfCode VARCHAR(100)) BEGIN SELECT c.* FROM County c WHERE c.SelfCode = SelfCode; END //
CREATE PROCEDURE CountyDeleteById(Id INT) BEGIN DELETE c FROM County c WHERE c.Id = Id; END //
CREATE PROCEDURE CountyInsertData(Name VARCHAR(50), ParentCode VARCHAR(100), SelfCode VARCHAR(100), DateAdd DATETIME, Lng DOUBLE, Lat DOUBLE)
BEGIN INSERT INTO County (Name, ParentCode, SelfCode, DateAdd, Lng, Lat) VALUES (Name, ParentCode, SelfCode, DateAdd, Lng, Lat); END //
CREATE PROCEDURE CountyUpdateData(Id INT, Name VARCHAR(50), ParentCode VARCHAR(100), SelfCode VARCHAR(100), Lng DOUBLE, Lat DOUBLE)
BEGIN UPDATE County c SET c.Name = Name, c.ParentCode = ParentCode, c.SelfCode = SelfCode, c.Lng = Lng, c.Lat = Lat WHERE c.Id = Id; END //
CREATE PROCEDURE CountyPaging(PageIndex INT, PageSize INT, ParentCode VARCHAR(100), OUT `RowCount` INT, OUT PageCount INT)
BEGIN
  DECLARE skipRows INT DEFAULT (PageIndex - 1) * PageSize;
  SELECT COUNT(*) INTO `RowCount` FROM County c WHERE c.ParentCode = ParentCode;
  SET PageCount = CEILING(`RowCount` / PageSize);
  SELECT c.* FROM County c WHERE c.ParentCode = ParentCode ORDER BY c.Id LIMIT skipRows, PageSize;
END //

-- 区域分组
CREATE PROCEDURE AreaGroupGetAreaCodeMax(RankLevel VARCHAR(100))
BEGIN SELECT MAX(CAST(g.AreaCode AS UNSIGNED)) FROM AreaGroup g WHERE g.RankLevel LIKE RankLevel; END //
CREATE PROCEDURE AreaGroupAddData(Name VARCHAR(500), AreaCode VARCHAR(100), RankLevel VARCHAR(100), DateAdd DATETIME, Notes VARCHAR(500))
BEGIN INSERT INTO AreaGroup (Name, AreaCode, RankLevel, DateAdd, Notes) VALUES (Name, AreaCode, RankLevel, DateAdd, Notes); END //
CREATE PROCEDURE AreaGroupGetListByRankLevel(RankLevel VARCHAR(100)) BEGIN SELECT g.* FROM AreaGroup g WHERE g.RankLevel = RankLevel ORDER BY g.AreaCode; END //
CREATE PROCEDURE AreaGroupDeleteDataById(Id INT) BEGIN DELETE g FROM AreaGroup g WHERE g.Id = Id; END //
CREATE PROCEDURE AreaGroupGetDataById(Id INT) BEGIN SELECT g.* FROM AreaGroup g WHERE g.Id = Id; END //
CREATE PROCEDURE AreaGroupUpdateDataById(Id INT, Name VARCHAR(50), Notes VARCHAR(500))
BEGIN UPDATE AreaGroup g SET g.Name = Name, g.Notes = Notes WHERE g.Id = Id; END //

-- 终端
CREATE PROCEDURE TerminalGetDataForMap() BEGIN SELECT t.* FROM Terminal t ORDER BY t.Id; END //
CREATE PROCEDURE TerminalGetPhoneForSendMsg() BEGIN SELECT t.Phone FROM Terminal t ORDER BY t.Id; END //
CREATE PROCEDURE TerminalJSGetPhone() BEGIN SELECT t.Phone FROM Terminal t WHERE t.RankLevel = 'siyangxian' ORDER BY t.Id; END //
CREATE PROCEDURE TerminalDeleteById(Id INT) BEGIN DELETE t FROM Terminal t WHERE t.Id = Id; END //
CREATE PROCEDURE TerminalUpdateStatusByPhone(Phone VARCHAR(50), Statuss VARCHAR(50))
BEGIN UPDATE Terminal t SET t.Statuss = Statuss WHERE t.Phone = Phone; END //
CREATE PROCEDURE TerminalGetDataForTongji(Statuss VARCHAR(50)) BEGIN SELECT COUNT(*) FROM Terminal t WHERE t.Statuss = Statuss; END //
CREATE PROCEDURE TerminalGetDataByCountyForTongJi(Statuss VARCHAR(50), RankLevel VARCHAR(100), Category VARCHAR(50))
BEGIN SELECT COUNT(*) FROM Terminal t WHERE t.Statuss = Statuss AND t.RankLevel LIKE RankLevel AND t.Category = Category; END //
CREATE PROCEDURE TerminalGetCountByRankLevelForTongJi(RankLevel VARCHAR(100), Category VARCHAR(50))
BEGIN SELECT COUNT(*) FROM Terminal t WHERE t.RankLevel LIKE RankLevel AND t.Category = Category; END //
CREATE PROCEDURE TerminalGetDataByRankLevel(RankLevel VARCHAR(100)) BEGIN SELECT t.* FROM Terminal t WHERE t.RankLevel LIKE RankLevel ORDER BY t.Id; END //
CREATE PROCEDURE TerminalInserIntoData(Phone VARCHAR(50), TownName VARCHAR(50), AreaCode VARCHAR(50), Leader VARCHAR(50), LeaderPhone VARCHAR(50),
  Statuss VARCHAR(50), Lng DOUBLE, Lat DOUBLE, RankLevel VARCHAR(100), Category VARCHAR(50), AddDate DATETIME, Notes VARCHAR(500))
BEGIN
  INSERT INTO Terminal (Phone, TownName, AreaCode, Leader, LeaderPhone, Statuss, Lng, Lat, RankLevel, Category, AddDate, Notes)
  VALUES (Phone, TownName, AreaCode, Leader, LeaderPhone, Statuss, Lng, Lat, RankLevel, Category, AddDate, Notes);
END //
CREATE PROCEDURE TerminalGetDataForPaged(pageNumber INT, pageSize INT)
BEGIN
  DECLARE skipRows INT DEFAULT (pageNumber - 1) * pageSize;
  SELECT t.* FROM Terminal t ORDER BY t.Id LIMIT skipRows, pageSize;
END //
CREATE PROCEDURE TerminalGetDataForPagedCount() BEGIN SELECT COUNT(*) FROM Terminal t; END //
CREATE PROCEDURE TerminalPaging(PageIndex INT, PageSize INT, strWhere VARCHAR(100), OUT `RowCount` INT, OUT PageCount INT)
BEGIN
  DECLARE skipRows INT DEFAULT (PageIndex - 1) * PageSize;
  SELECT COUNT(*) INTO `RowCount` FROM Terminal t WHERE t.TownName LIKE strWhere;
  SET PageCount = CEILING(`RowCount` / PageSize);
  SELECT t.* FROM Terminal t WHERE t.TownName LIKE strWhere ORDER BY t.Id LIMIT skipRows, PageSize;
END //
CREATE PROCEDURE TerminalPagingRankLevel(PageIndex INT, PageSize INT, TownName VARCHAR(50), RankLevel VARCHAR(100), OUT `RowCount` INT, OUT PageCount INT)
BEGIN
  DECLARE skipRows INT DEFAULT (PageIndex - 1) * PageSize;
  SELECT COUNT(*) INTO `RowCount` FROM Terminal t WHERE t.TownName LIKE TownName AND t.RankLevel LIKE RankLevel;
  SET PageCount = CEILING(`RowCount` / PageSize);
  SELECT t.* FROM Terminal t WHERE t.TownName LIKE TownName AND t.RankLevel LIKE RankLevel ORDER BY t.Id LIMIT skipRows, PageSize;
END //
CREATE PROCEDURE TerminalGetPhonesByRankLevel(RankLevel VARCHAR(100))
BEGIN SELECT t.Phone FROM Terminal t WHERE t.RankLevel LIKE CONCAT(RankLevel, '%') ORDER BY t.Id; END //
CREATE PROCEDURE TerminalGetPhonesByAreaCode(AreaCode VARCHAR(100)) BEGIN SELECT t.Phone FROM Terminal t WHERE t.AreaCode = AreaCode ORDER BY t.Id; END //
CREATE PROCEDURE TerminalUpdateByAreaCode(Phone VARCHAR(50), AreaCode VARCHAR(100))
BEGIN UPDATE Terminal t SET t.AreaCode = AreaCode WHERE t.Phone = Phone; END //
CREATE PROCEDURE TerminalGetDataById(Id INT) BEGIN SELECT t.* FROM Terminal t WHERE t.Id = Id; END //
CREATE PROCEDURE TerminalUpdateById(Id INT, Phone VARCHAR(50), TownName VARCHAR(50), AreaCode VARCHAR(100), Leader VARCHAR(50), LeaderPhone VARCHAR(50),
  Statuss VARCHAR(50), Lng DOUBLE, Lat DOUBLE, RankLevel VARCHAR(100), Category VARCHAR(50), Notes VARCHAR(500))
BEGIN
  UPDATE Terminal t SET t.Phone = Phone, t.TownName = TownName, t.AreaCode = AreaCode, t.Leader = Leader, t.LeaderPhone = LeaderPhone,
    t.Statuss = Statuss, t.Lng = Lng, t.Lat = Lat, t.RankLevel = RankLevel, t.Category = Category, t.Notes = Notes
  WHERE t.Id = Id;
END //

-- 用户
CREATE PROCEDURE UsersAdd(UserName VARCHAR(50), Password VARCHAR(50), TrueName VARCHAR(50), RankName VARCHAR(50), RankLevel VARCHAR(100),
  TouchMethod VARCHAR(100), AddDate DATETIME, ErrTimes INT, Notes VARCHAR(500))
BEGIN
  INSERT INTO Users (UserName, Password, TrueName, RankName, RankLevel, TouchMethod, AddDate, ErrTimes, Notes)
  VALUES (UserName, Password, TrueName, RankName, RankLevel, TouchMethod, AddDate, ErrTimes, Notes);
END //
CREATE PROCEDURE UsersUpdateById(Id INT, UserName VARCHAR(50), TrueName VARCHAR(50), RankName VARCHAR(50), RankLevel VARCHAR(100),
  TouchMethod VARCHAR(100), Notes VARCHAR(500))
BEGIN
  UPDATE Users u SET u.UserName = UserName, u.TrueName = TrueName, u.RankName = RankName, u.RankLevel = RankLevel,
    u.TouchMethod = TouchMethod, u.Notes = Notes
  WHERE u.Id = Id;
END //
CREATE PROCEDURE UsersDeleteById(Id INT) BEGIN DELETE u FROM Users u WHERE u.Id = Id; END //
CREATE PROCEDURE UsersGetDataById(Id INT) BEGIN SELECT u.* FROM Users u WHERE u.Id = Id; END //
CREATE PROCEDURE UsersGetDataByUserName(UserName VARCHAR(50)) BEGIN SELECT u.* FROM Users u WHERE u.UserName = UserName; END //
CREATE PROCEDURE UsersUpdatePassword(Id INT, Password VARCHAR(50)) BEGIN UPDATE Users u SET u.Password = Password WHERE u.Id = Id; END //
CREATE PROCEDURE UserGetDataAll() BEGIN SELECT u.* FROM Users u ORDER BY u.Id; END //
CREATE PROCEDURE UsersGetDataListByRankLevel(RankLevel VARCHAR(100)) BEGIN SELECT u.* FROM Users u WHERE u.RankLevel LIKE RankLevel ORDER BY u.Id; END //

-- 系统参数
CREATE PROCEDURE SysConfigGetData() BEGIN SELECT s.* FROM SysConfig s; END //
CREATE PROCEDURE SysConfigUpdateData(Ip VARCHAR(50), Port INT) BEGIN UPDATE SysConfig s SET s.Ip = Ip, s.Port = Port; END //

-- 短信历史
CREATE PROCEDURE HistoryInforInsertMessages(Phone VARCHAR(100), UserName VARCHAR(50), Information VARCHAR(500), IsSuccess VARCHAR(50), RankLevel VARCHAR(100))
BEGIN
  INSERT INTO HistoryInfor (Phone, UserName, Information, IsSuccess, DateAdd, RankLevel)
  VALUES (Phone, UserName, Information, IsSuccess, NOW(), RankLevel);
END //
CREATE PROCEDURE HistoryInforGetAllListPaged(PageIndex INT, PageSize INT, RankLevel VARCHAR(100), OUT `RowCount` INT, OUT PageCount INT)
BEGIN
  DECLARE skipRows INT DEFAULT (PageIndex - 1) * PageSize;
  SELECT COUNT(*) INTO `RowCount` FROM HistoryInfor h WHERE h.RankLevel LIKE RankLevel;
  SET PageCount = CEILING(`RowCount` / PageSize);
  SELECT h.* FROM HistoryInfor h WHERE h.RankLevel LIKE RankLevel ORDER BY h.Id DESC LIMIT skipRows, PageSize;
END //

-- 设备在线时长
CREATE PROCEDURE EquipOnLineAddData00(Phone VARCHAR(50), DateAdd VARCHAR(50), Status VARCHAR(50))
BEGIN INSERT INTO EquipOnline (Phone, DateAdd, OnLine00) VALUES (Phone, DateAdd, CAST(Status AS SIGNED)); END //
CREATE PROCEDURE EquipOnLineUpdateOneHour(Phone VARCHAR(50), DateAdd VARCHAR(50), HourNum INT)
BEGIN
  SET @sqlText = CONCAT('UPDATE EquipOnline e SET e.OnLine', LPAD(HourNum, 2, '0'), ' = 1 WHERE e.Phone = ? AND e.DateAdd = ?');
  SET @phone = Phone, @dateAdd = DateAdd;
  PREPARE stmt FROM @sqlText;
  EXECUTE stmt USING @phone, @dateAdd;
END //
CREATE PROCEDURE EquipOnlineIsHavePhoneAndDateAdd(Phone VARCHAR(50), DateAdd VARCHAR(50))
BEGIN SELECT IF(COUNT(*) > 0, 1, 0) FROM EquipOnline e WHERE e.Phone = Phone AND e.DateAdd = DateAdd; END //

DELIMITER ;
