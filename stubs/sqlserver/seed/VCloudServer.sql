-- The database "VCloudServer" of the SQL Server stand-in: the upgrade server that MainForm.cs
-- asks for the newest version (VersionInfo is revision:build:date) and that brings the files of
-- the program's folder up to date (CheckDLLUpgrade, GetDLLStream). LicenseKey '' is for every
-- licence; DLLCheckSum is the MD5 of DLLStream in BitConverter's form.
CREATE TABLE Versions (RecID int, LicenseKey nvarchar(50), Object nvarchar(50), VersionInfo nvarchar(50));
INSERT INTO Versions VALUES (1, '', 'VersionInfo', '128:2858:2026-10-01'), (2, '', 'VersionInfo', '129:2860:2026-12-01');

CREATE TABLE DLLFiles (RecID int, LicenseKey nvarchar(50), DLLName nvarchar(260), DLLStream varbinary(max), DLLCheckSum nvarchar(64));
INSERT INTO DLLFiles VALUES
    (1, '', 'EmsReadme.txt', X'454D5320636C69656E742066696C65732C2076657273696F6E203132392E323836300A', '57-C5-40-11-3B-AD-BA-B3-39-3E-5B-85-DC-46-4C-44'),
    (2, '', 'EmsHelp.txt', X'48656C703A2063686F6F73652061206D6F64756C652066726F6D20746865206D656E752C206F722061646420697420746F2074686520746F6F6C20626172207769746820437573746F6D20546F6F6C204261722E0A', '20-A3-3E-AB-0B-4D-4E-DC-1F-86-4F-91-25-E7-8D-E6');

-- Stored procedures: each body runs with the call's @parameters.
CREATE TABLE __procedures (name nvarchar(128), body nvarchar(max));
INSERT INTO __procedures VALUES
    ('VCloud_SystemProc_ClientUpgrade_GetVersion',
     'SELECT VersionInfo FROM Versions WHERE LicenseKey IN ('''', @LicenseKey) AND Object = @Object AND RecID > @LastID ORDER BY RecID DESC LIMIT 1'),
    ('CheckDLLUpgrade',
     'SELECT RecID, DLLName AS DLLNAme, DLLCheckSum FROM DLLFiles WHERE LicenseKey IN ('''', @LicenseKey) ORDER BY RecID'),
    ('GetDLLStream',
     'SELECT DLLStream FROM DLLFiles WHERE RecID = @RecID');
