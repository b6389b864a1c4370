-- Tables the DBAdmin jobs read and write (SQL Server), created where the database lacks them.
use evlerio
GO
IF OBJECT_ID(N'dbo.COMM_Property', N'U') IS NULL
CREATE TABLE dbo.COMM_Property (
    PartyID int NOT NULL,
    PropertyPath nvarchar(300) NOT NULL,
    PropertyName nvarchar(100) NOT NULL,
    PropertyValue nvarchar(max) NULL,
    CONSTRAINT PK_COMM_Property PRIMARY KEY (PartyID, PropertyPath, PropertyName)
)
GO
-- One row an installed online update (script name) per product version (yyyyQ).
IF OBJECT_ID(N'dbo.VersionOfDatabase', N'U') IS NULL
CREATE TABLE dbo.VersionOfDatabase (
    Version nvarchar(20) NOT NULL,
    UpdateName nvarchar(255) NOT NULL,
    InstalledAt datetime NOT NULL DEFAULT getdate(),
    CONSTRAINT PK_VersionOfDatabase PRIMARY KEY (Version, UpdateName)
)
GO
