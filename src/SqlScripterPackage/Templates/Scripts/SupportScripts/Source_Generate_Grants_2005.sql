-- Lists the statements that give the source's logins their server roles and permissions on the target.
SELECT 'EXEC sp_addsrvrolemember ' + QUOTENAME(m.name, '''') + ', ' + QUOTENAME(r.name, '''')
FROM sys.server_role_members rm
JOIN sys.server_principals r ON r.principal_id = rm.role_principal_id
JOIN sys.server_principals m ON m.principal_id = rm.member_principal_id
WHERE m.name <> 'sa' AND m.name NOT LIKE '##%'
UNION ALL
SELECT p.state_desc + ' ' + p.permission_name + ' TO ' + QUOTENAME(g.name)
FROM sys.server_permissions p
JOIN sys.server_principals g ON g.principal_id = p.grantee_principal_id
WHERE p.class = 100 AND g.name <> 'sa' AND g.name NOT LIKE '##%'
