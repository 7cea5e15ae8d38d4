-- Creates the disk dump device that the migration's backups go to.
IF NOT EXISTS (SELECT 1 FROM master.dbo.sysdevices WHERE name = N'MigrationDump')
    EXEC master.dbo.sp_addumpdevice @devtype = N'disk', @logicalname = N'MigrationDump', @physicalname = N'MigrationDump.bak'
GO
