-- Lists the statements that give the source's logins their server roles on the target.
SELECT 'EXEC sp_addsrvrolemember ' + QUOTENAME(l.name, '''') + ', ' + QUOTENAME(v.name, '''')
FROM master.dbo.sysxlogins l
JOIN master.dbo.spt_values v ON v.type = 'SRV' AND v.low = 0 AND (l.xstatus & v.number) = v.number
WHERE l.srvid IS NULL AND l.name <> 'sa'
ORDER BY l.name
