-- The database "Exports" of the SQL Server stand-in: the destination table of the README's
-- walk-through and of the tests. Column types are SQL Server's; the stand-in reads them back
-- for INFORMATION_SCHEMA.COLUMNS.
CREATE TABLE Documents (
    DocumentId nvarchar(20),
    Title nvarchar(200),
    Pages int,
    Amount decimal(10,2),
    Received datetime,
    FileName nvarchar(260),
    FilePath nvarchar(400),
    FileData varbinary(max)
);
