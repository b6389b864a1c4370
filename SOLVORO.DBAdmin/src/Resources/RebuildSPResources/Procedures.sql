-- Stored procedures the DBAdmin jobs call (SQL Server).
IF OBJECT_ID(N'dbo.COMM_PropertyGetRows', N'P') IS NOT NULL DROP PROCEDURE dbo.COMM_PropertyGetRows
GO
-- The properties of a party under a path; a NULL name gives all of them.
CREATE PROCEDURE dbo.COMM_PropertyGetRows
    @partyID int,
    @PropertyPath nvarchar(300),
    @PropertyName nvarchar(100) = NULL
AS
    SELECT PartyID, PropertyPath, PropertyName, PropertyValue AS Propertyvalue
    FROM dbo.COMM_Property
    WHERE PartyID = @partyID AND PropertyPath = @PropertyPath
      AND (@PropertyName IS NULL OR PropertyName = @PropertyName)
    ORDER BY PropertyName
GO
IF OBJECT_ID(N'dbo.COMM_PropertySet', N'P') IS NOT NULL DROP PROCEDURE dbo.COMM_PropertySet
GO
-- Sets a property: updates it where it exists, else inserts it.
CREATE PROCEDURE dbo.COMM_PropertySet
    @partyID int,
    @PropertyPath nvarchar(300),
    @PropertyName nvarchar(100),
    @PropertyValue nvarchar(max)
AS
    UPDATE dbo.COMM_Property SET PropertyValue = @PropertyValue
    WHERE PartyID = @partyID AND PropertyPath = @PropertyPath AND PropertyName = @PropertyName
    IF @@ROWCOUNT = 0
        INSERT INTO dbo.COMM_Property (PartyID, PropertyPath, PropertyName, PropertyValue)
        VALUES (@partyID, @PropertyPath, @PropertyName, @PropertyValue)
GO
IF OBJECT_ID(N'dbo.COMM_DeleteVersionOfDatabase', N'P') IS NOT NULL DROP PROCEDURE dbo.COMM_DeleteVersionOfDatabase
GO
-- Forgets the online updates installed for a product version, so they are installed again.
CREATE PROCEDURE dbo.COMM_DeleteVersionOfDatabase
    @Version nvarchar(20)
AS
    DELETE FROM dbo.VersionOfDatabase WHERE Version = @Version
GO
