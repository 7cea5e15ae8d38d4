-- Creates the SQL Server Agent operator that the migrated jobs notify.
IF NOT EXISTS (SELECT 1 FROM msdb.dbo.sysoperators WHERE name = N'Migration')
    EXEC msdb.dbo.sp_add_operator @name = N'Migration', @enabled = 1
GO
