-- Lists the statements that create the source's logins on the target.
SELECT 'CREATE LOGIN ' + QUOTENAME(name)
       + CASE WHEN type IN ('U', 'G') THEN ' FROM WINDOWS'
              ELSE ' WITH PASSWORD = ' + CONVERT(varchar(max), LOGINPROPERTY(name, 'PasswordHash'), 1) + ' HASHED'
         END
FROM sys.server_principals
WHERE type IN ('S', 'U', 'G') AND name <> 'sa' AND name NOT LIKE '##%'
ORDER BY name
