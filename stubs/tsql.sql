-- Stand-in for the SQL Server built-ins that the pages' SQL calls, as MariaDB stored functions.
USE EA;
CREATE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC RETURN NOW();
CREATE FUNCTION DataLength(value LONGTEXT) RETURNS BIGINT DETERMINISTIC RETURN LENGTH(value);
