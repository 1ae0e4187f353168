-- Part of the Oracle server's stand-in: the trace folders and directory objects for the trace setup page, over PostgreSQL.
-- user_dump_dest and utl_file_dir (read through V_$PARAMETER) are the database settings
-- oracle.user_dump_dest and oracle.utl_file_dir: user_dump_dest starts as the server's log folder
-- (the logging collector's folder when it runs, else Debian's cluster log folder), utl_file_dir
-- empty; change them with ALTER DATABASE orcl SET oracle.utl_file_dir = '/srv/ftp-trace/oracle/trace'.
-- Directory objects (ALL_DIRECTORIES, and their READ grants in ALL_TAB_PRIVS) are the rows of the
-- plain table sys.directories, which a user or a test fills:
--   INSERT INTO sys.directories (directory_name, directory_path) VALUES ('TRACE_DIR', '/var/log/postgresql');
-- READERS lists the logins (upper case) or PUBLIC that may read the directory. Loaded by load.sh
-- (psql variable db); idempotent.

DO $dump$
DECLARE
    folder text;
BEGIN
    IF NOT EXISTS (SELECT FROM pg_db_role_setting r JOIN pg_database d ON d.oid = r.setdatabase
                    WHERE d.datname = current_database() AND r.setrole = 0
                      AND EXISTS (SELECT FROM unnest(r.setconfig) c WHERE c LIKE 'oracle.user_dump_dest=%')) THEN
        SELECT CASE WHEN current_setting('logging_collector') = 'on' THEN
                        CASE WHEN current_setting('log_directory') LIKE '/%' THEN current_setting('log_directory')
                             ELSE current_setting('data_directory') || '/' || current_setting('log_directory') END
                    WHEN (pg_stat_file('/var/log/postgresql', true)).isdir THEN '/var/log/postgresql'
                    ELSE current_setting('data_directory') || '/' || current_setting('log_directory') END
          INTO folder;
        EXECUTE format('ALTER DATABASE %I SET oracle.user_dump_dest = %L', current_database(), folder);
        EXECUTE format('ALTER DATABASE %I SET oracle.utl_file_dir = %L', current_database(), '');
    END IF;
END
$dump$;

CREATE TABLE IF NOT EXISTS sys.directories (
    directory_name text PRIMARY KEY,
    directory_path text NOT NULL,
    readers text[] NOT NULL DEFAULT '{PUBLIC}'
);

-- A superuser sees every directory; others those they or PUBLIC may read.
CREATE OR REPLACE VIEW sys.all_directories AS
SELECT 'SYS'::text AS owner, d.directory_name, d.directory_path, 0 AS origin_con_id
  FROM sys.directories d
 WHERE (SELECT rolsuper FROM pg_roles WHERE rolname = current_user)
    OR d.readers && ARRAY['PUBLIC', upper(current_user)];

CREATE OR REPLACE VIEW sys.all_tab_privs AS
SELECT 'SYS'::text AS grantor, g.grantee, 'SYS'::text AS table_schema, d.directory_name AS table_name,
       'READ'::text AS privilege, 'NO'::text AS grantable, 'NO'::text AS hierarchy, 'NO'::text AS common,
       'DIRECTORY'::text AS type, 'NO'::text AS inherited
  FROM sys.directories d
 CROSS JOIN LATERAL unnest(d.readers) AS g(grantee)
 WHERE g.grantee IN ('PUBLIC', upper(current_user));

GRANT SELECT ON sys.all_directories, sys.all_tab_privs TO PUBLIC;
