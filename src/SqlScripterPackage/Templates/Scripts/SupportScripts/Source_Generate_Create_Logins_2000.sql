-- Lists the statements that create the source's logins on the target.
SELECT CASE WHEN isntname = 1
            THEN 'EXEC sp_grantlogin ' + QUOTENAME(name, '''')
            ELSE 'EXEC sp_addlogin ' + QUOTENAME(name, '''') + ', NULL, ' + QUOTENAME(dbname, '''')
       END
FROM master.dbo.syslogins
WHERE name <> 'sa'
ORDER BY name
