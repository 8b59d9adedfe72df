-- The database "Ems" of the SQL Server stand-in: the client database of MainForm.cs (its
-- ConnectionString), with the users, the menus and tool bars of two profiles, the pending
-- modules, the client's version, and the stored procedures MainForm.cs calls.
CREATE TABLE Users (LoginName nvarchar(50), Password nvarchar(128), FirstTimeLogin bit);
INSERT INTO Users VALUES ('DEMOUSER', 'demo', 1);

CREATE TABLE CurrentProfile (ProfileID int);
INSERT INTO CurrentProfile VALUES (1);

CREATE TABLE ClientVersion (DLLVersion nvarchar(10), TableSqlVersion nvarchar(10));
INSERT INTO ClientVersion VALUES ('128', '2858');

-- MenuType: MENU (a parent), MODULE (an item with its image), or another kind (an item with
-- a bullet). A row named '-' is a separator. ModuleName is the module's dll, PageID its page.
CREATE TABLE Menus (ProfileID int, SortID int, MenuName nvarchar(100), MenuType nvarchar(20), MenuID int, ParentID int, ModuleName nvarchar(100), PageID int);
INSERT INTO Menus VALUES
    (1, 1, 'Masters', 'MENU', 10, 0, '', 0),
    (1, 2, 'Customers', 'MODULE', 100, 10, 'EmsModule', 1),
    (1, 3, 'Suppliers', 'MODULE', 101, 10, 'EmsModule', 2),
    (1, 4, '-', 'MENU', 102, 10, '', 0),
    (1, 5, 'Stock Report', 'REPORT', 103, 10, 'EmsModule', 3),
    (1, 6, 'Tools', 'MENU', 20, 0, '', 0),
    (1, 7, 'Change Password', 'FORM', 200, 20, '', 0),
    (1, 8, 'Custom Tool Bar', 'FORM', 201, 20, 'EmsModule', 4),
    (2, 1, 'Accounts', 'MENU', 30, 0, '', 0),
    (2, 2, 'Ledger', 'MODULE', 104, 30, 'EmsModule', 5),
    (2, 3, 'Vouchers', 'MODULE', 105, 30, 'EmsModule', 6),
    (2, 4, 'Tools', 'MENU', 40, 0, '', 0),
    (2, 5, 'Change Password', 'FORM', 400, 40, '', 0);

CREATE TABLE ToolBar (ProfileID int, ToolButtonSortID int, MenuID int);
INSERT INTO ToolBar VALUES (1, 1, 100), (1, 2, 103), (2, 1, 104);

CREATE TABLE PendingModules (ProfileID int, ModuleName nvarchar(100));
INSERT INTO PendingModules VALUES (1, 'Payroll'), (1, 'Assets'), (2, 'Budget');

-- Stored procedures: each body runs with the call's @parameters.
CREATE TABLE __procedures (name nvarchar(128), body nvarchar(max));
INSERT INTO __procedures VALUES
    ('VCloud_SystemProc_ClientUpgradeCheck',
     'SELECT DLLVersion, TableSqlVersion FROM ClientVersion'),
    ('VCloud_SystemProc_UserMenu_GetValue',
     'SELECT MenuName, MenuType, MenuID, ParentID, ModuleName, PageID FROM Menus
      WHERE ProfileID = @ProfileID AND EXISTS (SELECT 1 FROM Users WHERE LoginName = @LoginName) ORDER BY SortID'),
    ('VCloud_SystemProc_UserMenu_ToolBar_GetValue',
     'SELECT t.ToolButtonSortID, t.MenuID, m.MenuName FROM ToolBar t JOIN Menus m ON m.MenuID = t.MenuID AND m.ProfileID = t.ProfileID
      WHERE t.ProfileID = @ProfileID AND @Mode = ''GetToolBarButton'' AND EXISTS (SELECT 1 FROM Users WHERE LoginName = @LoginName)
      ORDER BY t.ToolButtonSortID'),
    ('VCloud_SystemProc_Temp_PendingCount',
     'SELECT ''Pending Modules : '' || COUNT(*) AS Pending FROM PendingModules WHERE ProfileID = (SELECT ProfileID FROM CurrentProfile)'),
    ('VCloud_SystemProc_ChangeProfile',
     'UPDATE CurrentProfile SET ProfileID = @ProfileID'),
    ('VCloud_SystemProc_ChangePassword',
     'UPDATE Users SET Password = @NewPassword, FirstTimeLogin = 0 WHERE LoginName = @LoginName');
