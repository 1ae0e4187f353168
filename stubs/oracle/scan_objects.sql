-- The Oracle server's stand-in, part 2: what the add-scan-job wizard pages read. Loaded by load.sh
-- after oracle_dictionary.sql (as a superuser; idempotent).
--
-- Dictionary views over PostgreSQL's catalogs, with the names and owners upper-cased as in
-- oracle_dictionary.sql, each listing only what the current user may use:
--   ALL_VIEWS, ALL_SNAPSHOTS (materialized views), ALL_TRIGGERS, ALL_SOURCE (the source lines of
--   functions and procedures), ALL_DEPENDENCIES (what a view, materialized view, trigger or
--   function refers to, from pg_depend).
-- The performance repository's tables (QUEST_*), plain tables in schema scott that a user or a
-- test fills; with them SCOTT holds a repository.

SET client_min_messages = warning;

CREATE OR REPLACE VIEW sys.all_views AS
SELECT upper(n.nspname) AS owner,
       upper(c.relname) AS view_name,
       length(pg_get_viewdef(c.oid)) AS text_length,
       pg_get_viewdef(c.oid) AS text
  FROM pg_class c
  JOIN pg_namespace n ON n.oid = c.relnamespace
 WHERE c.relkind = 'v'
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND has_schema_privilege(n.oid, 'USAGE')
   AND has_table_privilege(c.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER');

CREATE OR REPLACE VIEW sys.all_snapshots AS
SELECT upper(n.nspname) AS owner,
       upper(c.relname) AS name,
       upper(c.relname) AS table_name,
       CASE WHEN c.relispopulated THEN 'VALID' ELSE 'INVALID' END AS status,
       pg_get_viewdef(c.oid) AS query
  FROM pg_class c
  JOIN pg_namespace n ON n.oid = c.relnamespace
 WHERE c.relkind = 'm'
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND has_schema_privilege(n.oid, 'USAGE')
   AND has_table_privilege(c.oid, 'SELECT');

CREATE OR REPLACE VIEW sys.all_triggers AS
SELECT upper(n.nspname) AS owner,
       upper(g.tgname) AS trigger_name,
       CASE WHEN g.tgtype & 2 = 2 THEN 'BEFORE' WHEN g.tgtype & 64 = 64 THEN 'INSTEAD OF' ELSE 'AFTER' END
           || CASE WHEN g.tgtype & 1 = 1 THEN ' EACH ROW' ELSE ' STATEMENT' END AS trigger_type,
       concat_ws(' OR ', CASE WHEN g.tgtype & 4 = 4 THEN 'INSERT' END, CASE WHEN g.tgtype & 16 = 16 THEN 'UPDATE' END,
                 CASE WHEN g.tgtype & 8 = 8 THEN 'DELETE' END, CASE WHEN g.tgtype & 32 = 32 THEN 'TRUNCATE' END) AS triggering_event,
       upper(n.nspname) AS table_owner,
       CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'TABLE' END AS base_object_type,
       upper(c.relname) AS table_name,
       CASE WHEN g.tgenabled = 'D' THEN 'DISABLED' ELSE 'ENABLED' END AS status,
       pg_get_triggerdef(g.oid) AS trigger_body
  FROM pg_trigger g
  JOIN pg_class c ON c.oid = g.tgrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
 WHERE NOT g.tgisinternal
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND has_schema_privilege(n.oid, 'USAGE')
   AND (has_table_privilege(c.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
        OR has_any_column_privilege(c.oid, 'SELECT, INSERT, UPDATE, REFERENCES'));

-- One row per line of a function's or procedure's definition (overloads one after another).
CREATE OR REPLACE VIEW sys.all_source AS
SELECT upper(n.nspname) AS owner,
       upper(p.proname) AS name,
       CASE WHEN p.prokind = 'p' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS type,
       l.line::integer AS line,
       l.text,
       0 AS origin_con_id
  FROM pg_proc p
  JOIN pg_namespace n ON n.oid = p.pronamespace
  CROSS JOIN LATERAL (SELECT row_number() OVER () AS line, t AS text
                        FROM regexp_split_to_table(pg_get_functiondef(p.oid), E'\n') t) l
 WHERE p.prokind IN ('f', 'p')
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast', 'sys')
   AND has_schema_privilege(n.oid, 'USAGE')
   AND has_function_privilege(p.oid, 'EXECUTE');

-- What an object refers to: the tables, views and functions a view or materialized view reads
-- (through its rewrite rule), a trigger's table and function, and the tables a function with a
-- SQL-standard body reads.
CREATE OR REPLACE VIEW sys.all_dependencies AS
WITH objects AS (
    SELECT c.oid, 'pg_class'::regclass AS classid, n.nspname, c.relname AS name,
           CASE c.relkind WHEN 'v' THEN 'VIEW' WHEN 'm' THEN 'MATERIALIZED VIEW' WHEN 'S' THEN 'SEQUENCE'
                          WHEN 'i' THEN 'INDEX' WHEN 'I' THEN 'INDEX' ELSE 'TABLE' END AS type
      FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
    UNION ALL
    SELECT p.oid, 'pg_proc'::regclass, n.nspname, p.proname,
           CASE WHEN p.prokind = 'p' THEN 'PROCEDURE' ELSE 'FUNCTION' END
      FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
), refs AS (
    -- a view's or materialized view's rule refers to what the query reads
    SELECT r.ev_class AS objid, 'pg_class'::regclass AS classid, d.refobjid, d.refclassid
      FROM pg_rewrite r
      JOIN pg_depend d ON d.classid = 'pg_rewrite'::regclass AND d.objid = r.oid
     WHERE d.refobjid <> r.ev_class AND d.deptype = 'n'
    UNION
    -- a function with a SQL-standard body refers to what it reads
    SELECT d.objid, d.classid, d.refobjid, d.refclassid
      FROM pg_depend d
     WHERE d.classid = 'pg_proc'::regclass AND d.refclassid IN ('pg_class'::regclass, 'pg_proc'::regclass)
       AND d.deptype = 'n'
)
SELECT DISTINCT upper(o.nspname) AS owner,
       upper(o.name) AS name,
       o.type,
       upper(ro.nspname) AS referenced_owner,
       upper(ro.name) AS referenced_name,
       ro.type AS referenced_type,
       NULL::text AS referenced_link_name,
       'HARD'::text AS dependency_type
  FROM refs x
  JOIN objects o ON o.oid = x.objid AND o.classid = x.classid
  JOIN objects ro ON ro.oid = x.refobjid AND ro.classid = x.refclassid
 WHERE o.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND ro.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND has_schema_privilege(o.nspname, 'USAGE')
UNION
-- a trigger refers to its table and its function
SELECT upper(n.nspname), upper(g.tgname), 'TRIGGER',
       upper(n.nspname), upper(c.relname), CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'TABLE' END, NULL, 'HARD'
  FROM pg_trigger g
  JOIN pg_class c ON c.oid = g.tgrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
 WHERE NOT g.tgisinternal AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND has_schema_privilege(n.oid, 'USAGE')
UNION
SELECT upper(n.nspname), upper(g.tgname), 'TRIGGER',
       upper(pn.nspname), upper(p.proname), 'FUNCTION', NULL, 'HARD'
  FROM pg_trigger g
  JOIN pg_class c ON c.oid = g.tgrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
  JOIN pg_proc p ON p.oid = g.tgfoid
  JOIN pg_namespace pn ON pn.oid = p.pronamespace
 WHERE NOT g.tgisinternal AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND has_schema_privilege(n.oid, 'USAGE');

GRANT SELECT ON sys.all_views, sys.all_snapshots, sys.all_triggers, sys.all_source, sys.all_dependencies TO PUBLIC;

---------------------------------------------------------------------------------------------------
-- The performance repository: plain tables in schema scott, filled by a user or a test.
---------------------------------------------------------------------------------------------------

CREATE SCHEMA IF NOT EXISTS scott AUTHORIZATION scott;
CREATE TABLE IF NOT EXISTS scott.quest_sc_sql_syntax_dim (sql_syntax_id bigint PRIMARY KEY, sql_text text);
CREATE TABLE IF NOT EXISTS scott.quest_instance_dim (instance_id bigint PRIMARY KEY, instance_name text, host text);
CREATE TABLE IF NOT EXISTS scott.quest_os_user_dim (os_user_id bigint PRIMARY KEY, os_username text);
CREATE TABLE IF NOT EXISTS scott.quest_program_dim (program_id bigint PRIMARY KEY, program_name text);
CREATE TABLE IF NOT EXISTS scott.quest_ctrl_pyramid_levels (level_id integer PRIMARY KEY, resolution_type integer);
CREATE TABLE IF NOT EXISTS scott.quest_time_dim (time_id bigint PRIMARY KEY, start_time timestamp, pyramid_level integer);
ALTER TABLE scott.quest_sc_sql_syntax_dim OWNER TO scott;
ALTER TABLE scott.quest_instance_dim OWNER TO scott;
ALTER TABLE scott.quest_os_user_dim OWNER TO scott;
ALTER TABLE scott.quest_program_dim OWNER TO scott;
ALTER TABLE scott.quest_ctrl_pyramid_levels OWNER TO scott;
ALTER TABLE scott.quest_time_dim OWNER TO scott;
