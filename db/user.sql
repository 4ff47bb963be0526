-- Application user. Load after schema.sql:  mysql -uroot < db/user.sql   (re-runnable)
create user if not exists 'sistema'@'localhost' identified by 'sistema';
grant all privileges on criar_db.* to 'sistema'@'localhost';
grant all privileges on criar_cnhsystem_db.* to 'sistema'@'localhost';
-- backup (mysqldump --routines) reads the routine bodies from mysql.proc
grant select on mysql.proc to 'sistema'@'localhost';
-- restore: the dump recreates views and routines with DEFINER=`root`@`localhost`
grant set user on *.* to 'sistema'@'localhost';
