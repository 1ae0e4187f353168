-- The Oracle server's stand-in, made of views over PostgreSQL's catalogs: schema sys holds Oracle's
-- dictionary views (DUAL, V_$VERSION, ALL_OBJECTS, SESSION_PRIVS, V_$SESSION, ...) and the
-- functions the product's SQL calls (NVL, DECODE, SYS_CONTEXT), all computed from
-- information_schema, pg_catalog, pg_roles, pg_settings, pg_stat_activity and version(), so every
-- answer is the database's real state. Column names are unquoted, so they come back upper-case
-- through the client; the few with a '#' (SERIAL#, STATISTIC#) have to be quoted upper-case.
--
-- Names: an Oracle OWNER is a PostgreSQL schema, upper-cased; object and column names are
-- upper-cased too. pg_catalog, information_schema, pg_toast and temporary schemas are left out.
-- Packages: a function sys.<name>_package() with no arguments is listed in ALL_OBJECTS as the
-- package SYS.<NAME> to whoever may execute it; DBMS_SQL, DBMS_XPLAN, DBMS_SPM, OUTLN_PKG and
-- DBMS_SQL_TRANSLATOR are made here, executable by superusers only until granted.
-- System privileges beyond those derived from role attributes: INSERT INTO sys.granted_sys_privs.
--
-- Load with: psql -v ON_ERROR_STOP=1 -d DB -f oracle_dictionary.sql (as a superuser; idempotent).
-- load.sh beside this file also puts sys on the database's search_path.

SET client_min_messages = warning;
CREATE SCHEMA IF NOT EXISTS sys;
GRANT USAGE ON SCHEMA sys TO PUBLIC;

-- System privileges granted by hand, e.g. INSERT INTO sys.granted_sys_privs VALUES ('scott', 'ALTER SESSION').
-- GRANTEE is a role name (any case) or PUBLIC; a role's grants reach its members.
CREATE TABLE IF NOT EXISTS sys.granted_sys_privs (grantee text NOT NULL, privilege text NOT NULL);
REVOKE ALL ON sys.granted_sys_privs FROM PUBLIC;

---------------------------------------------------------------------------------------------------
-- Functions
---------------------------------------------------------------------------------------------------

-- NVL: the common type of both arguments (text with unknown literals, numeric with integers,
-- timestamp with date).
CREATE OR REPLACE FUNCTION sys.nvl(anycompatible, anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE OR REPLACE FUNCTION sys.nvl2(anyelement, anycompatible, anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 IS NOT NULL THEN $2 ELSE $3 END';

-- DECODE(expr, search, result [, search, result]... [, default]) for 1 to 20 pairs. expr and the
-- searches are text, numeric or timestamptz (literal-only calls resolve to text); the results share
-- one common type. As in Oracle a NULL search matches a NULL expr.
DO $decode$
DECLARE
    kt text;
    pairs int;
    dflt boolean;
    args text;
    body text;
    n int;
BEGIN
    FOREACH kt IN ARRAY ARRAY['text', 'numeric', 'timestamptz'] LOOP
        FOR pairs IN 1..20 LOOP
            FOREACH dflt IN ARRAY ARRAY[false, true] LOOP
                args := kt;
                body := 'SELECT CASE';
                FOR i IN 1..pairs LOOP
                    args := args || ', ' || kt || ', anycompatible';
                    body := body || format(' WHEN $1 IS NOT DISTINCT FROM $%s THEN $%s', 2 * i, 2 * i + 1);
                END LOOP;
                n := 2 * pairs + 1;
                IF dflt THEN
                    args := args || ', anycompatible';
                    body := body || format(' ELSE $%s', n + 1);
                END IF;
                EXECUTE format('CREATE OR REPLACE FUNCTION sys.decode(%s) RETURNS anycompatible '
                               'LANGUAGE sql IMMUTABLE AS %L', args, body || ' END');
            END LOOP;
        END LOOP;
    END LOOP;
END
$decode$;

-- SYS_CONTEXT('USERENV', parameter): user and schema names upper-case as Oracle shows them; any
-- other namespace is an unset application context and gives NULL.
CREATE OR REPLACE FUNCTION sys.sys_context(namespace text, parameter text, length integer DEFAULT 256)
    RETURNS text LANGUAGE plpgsql STABLE AS $$
DECLARE
    v text;
BEGIN
    IF upper(namespace) <> 'USERENV' THEN
        RETURN NULL;
    END IF;
    CASE upper(parameter)
        WHEN 'SESSION_USER' THEN v := upper(session_user);
        WHEN 'CURRENT_USER' THEN v := upper(current_user);
        WHEN 'CURRENT_SCHEMA' THEN v := upper(current_schema());
        WHEN 'PROXY_USER' THEN v := NULL;
        WHEN 'SESSION_USERID' THEN v := (SELECT oid::text FROM pg_roles WHERE rolname = session_user);
        WHEN 'CURRENT_USERID' THEN v := (SELECT oid::text FROM pg_roles WHERE rolname = current_user);
        WHEN 'CURRENT_SCHEMAID' THEN v := (SELECT oid::text FROM pg_namespace WHERE nspname = current_schema());
        WHEN 'DB_NAME', 'DB_UNIQUE_NAME', 'INSTANCE_NAME', 'SERVICE_NAME', 'CON_NAME', 'CDB_NAME' THEN v := current_database();
        WHEN 'CON_ID' THEN v := '0';
        WHEN 'INSTANCE' THEN v := '1';
        WHEN 'DB_DOMAIN' THEN v := NULL;
        WHEN 'SERVER_HOST' THEN v := coalesce(host(inet_server_addr()), 'localhost');
        WHEN 'HOST', 'TERMINAL' THEN v := coalesce(host(inet_client_addr()), 'localhost');
        WHEN 'IP_ADDRESS' THEN v := host(inet_client_addr());
        WHEN 'OS_USER' THEN v := session_user;
        WHEN 'SID', 'SESSIONID' THEN v := pg_backend_pid()::text;
        WHEN 'MODULE' THEN v := nullif(current_setting('application_name'), '');
        WHEN 'ACTION', 'CLIENT_INFO', 'CLIENT_IDENTIFIER' THEN v := NULL;
        WHEN 'ISDBA' THEN v := CASE WHEN (SELECT rolsuper FROM pg_roles WHERE rolname = session_user) THEN 'TRUE' ELSE 'FALSE' END;
        WHEN 'AUTHENTICATION_METHOD' THEN v := 'PASSWORD';
        WHEN 'DATABASE_ROLE' THEN v := CASE WHEN pg_is_in_recovery() THEN 'PHYSICAL STANDBY' ELSE 'PRIMARY' END;
        WHEN 'LANGUAGE' THEN v := 'AMERICAN_AMERICA.' || CASE current_setting('server_encoding') WHEN 'UTF8' THEN 'AL32UTF8' ELSE current_setting('server_encoding') END;
        ELSE RAISE EXCEPTION 'ORA-02003: invalid USERENV parameter' USING ERRCODE = '22023';
    END CASE;
    RETURN left(v, length);
END
$$;

-- Packages the product checks for: placeholders that only a superuser may execute until granted.
DO $packages$
DECLARE
    p text;
BEGIN
    FOREACH p IN ARRAY ARRAY['dbms_sql', 'dbms_xplan', 'dbms_spm', 'outln_pkg', 'dbms_sql_translator'] LOOP
        EXECUTE format('CREATE OR REPLACE FUNCTION sys.%I() RETURNS text LANGUAGE sql IMMUTABLE AS %L',
                       p || '_package', 'SELECT ' || quote_literal('placeholder for package SYS.' || upper(p)));
        EXECUTE format('REVOKE EXECUTE ON FUNCTION sys.%I() FROM PUBLIC', p || '_package');
    END LOOP;
END
$packages$;

---------------------------------------------------------------------------------------------------
-- Version and instance
---------------------------------------------------------------------------------------------------

-- The product takes the word before the first '.' in BANNER as the major version and the digits
-- after it as the minor, so the banner begins with 'PostgreSQL <major>.<minor>'.
CREATE OR REPLACE VIEW sys.v_$version AS
SELECT format('PostgreSQL %s.%s standing in for Oracle Database Release %s.%s.0.0.0 - %s',
              v.major, v.minor, v.major, v.minor, version()) AS banner,
       format('PostgreSQL %s.%s standing in for Oracle Database Release %s.%s.0.0.0 - %s',
              v.major, v.minor, v.major, v.minor, version()) AS banner_full,
       format('PostgreSQL %s.%s standing in for Oracle Database Release %s.%s.0.0.0',
              v.major, v.minor, v.major, v.minor) AS banner_legacy,
       0 AS con_id
  FROM (SELECT n / 10000 AS major, CASE WHEN n >= 100000 THEN n % 10000 ELSE n / 100 % 100 END AS minor
          FROM (SELECT current_setting('server_version_num')::int AS n) s) v;

CREATE OR REPLACE VIEW sys.v_$instance AS
SELECT 1 AS instance_number,
       current_database()::text AS instance_name,
       coalesce(host(inet_server_addr()), 'localhost') AS host_name,
       format('%s.%s.0.0.0', v.major, v.minor) AS version,
       format('%s.%s.0.0.0', v.major, v.minor) AS version_legacy,
       format('%s.%s.0.0.0', v.major, v.minor) AS version_full,
       pg_postmaster_start_time() AS startup_time,
       'OPEN'::text AS status,
       'NO'::text AS parallel,
       1 AS "THREAD#",
       CASE WHEN current_setting('archive_mode') = 'off' THEN 'STOPPED' ELSE 'STARTED' END AS archiver,
       'ALLOWED'::text AS logins,
       'NO'::text AS shutdown_pending,
       'ACTIVE'::text AS database_status,
       CASE WHEN pg_is_in_recovery() THEN 'STANDBY' ELSE 'PRIMARY_INSTANCE' END AS instance_role,
       'NORMAL'::text AS active_state,
       'NO'::text AS blocked,
       0 AS con_id,
       'EE'::text AS edition,
       'NORMAL'::text AS database_type
  FROM (SELECT n / 10000 AS major, CASE WHEN n >= 100000 THEN n % 10000 ELSE n / 100 % 100 END AS minor
          FROM (SELECT current_setting('server_version_num')::int AS n) s) v;

CREATE OR REPLACE VIEW sys.dual AS SELECT 'X'::text AS dummy;

---------------------------------------------------------------------------------------------------
-- Users and objects
---------------------------------------------------------------------------------------------------

CREATE OR REPLACE VIEW sys.all_users AS
SELECT upper(r.rolname) AS username,
       r.oid::bigint AS user_id,
       NULL::timestamp(0) AS created,        -- PostgreSQL does not record when a role was made
       'NO'::text AS common,
       'N'::text AS oracle_maintained,
       'NO'::text AS inherited,
       'USING_NLS_COMP'::text AS default_collation,
       'NO'::text AS implicit,
       'NO'::text AS all_shard
  FROM pg_roles r
 WHERE r.rolcanlogin;

-- One row per object the current user may use: a table, view, sequence or index on which it holds
-- some privilege (in a schema it has USAGE on), a function or procedure it may execute (overloads
-- make one row), a trigger on a table it may use. CREATED and LAST_DDL_TIME are NULL: PostgreSQL
-- keeps no such dates.
CREATE OR REPLACE VIEW sys.all_objects AS
SELECT upper(n.nspname) AS owner,
       upper(c.relname) AS object_name,
       NULL::text AS subobject_name,
       c.oid::bigint AS object_id,
       CASE WHEN c.relkind IN ('v', 'S') THEN NULL ELSE c.relfilenode::bigint END AS data_object_id,
       CASE c.relkind WHEN 'r' THEN 'TABLE' WHEN 'p' THEN 'TABLE' WHEN 'f' THEN 'TABLE'
                      WHEN 'v' THEN 'VIEW' WHEN 'm' THEN 'MATERIALIZED VIEW'
                      WHEN 'S' THEN 'SEQUENCE' ELSE 'INDEX' END AS object_type,
       NULL::timestamp(0) AS created,
       NULL::timestamp(0) AS last_ddl_time,
       NULL::text AS timestamp,
       CASE WHEN c.relkind IN ('i', 'I') AND NOT coalesce(x.indisvalid, true) THEN 'INVALID' ELSE 'VALID' END AS status,
       CASE WHEN c.relpersistence = 't' THEN 'Y' ELSE 'N' END AS temporary,
       'N'::text AS generated,
       'N'::text AS secondary,
       1 AS namespace,
       NULL::text AS edition_name,
       'NONE'::text AS sharing,
       CASE WHEN n.nspname = 'sys' THEN 'Y' ELSE 'N' END AS oracle_maintained
  FROM pg_class c
  JOIN pg_namespace n ON n.oid = c.relnamespace
  LEFT JOIN pg_index x ON x.indexrelid = c.oid
  LEFT JOIN pg_class t ON t.oid = x.indrelid
 WHERE c.relkind IN ('r', 'p', 'f', 'v', 'm', 'S', 'i', 'I')
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND n.nspname !~ '^pg_(toast_)?temp_'
   AND has_schema_privilege(n.oid, 'USAGE')
   AND CASE WHEN c.relkind = 'S' THEN has_sequence_privilege(c.oid, 'USAGE, SELECT, UPDATE')
            WHEN c.relkind IN ('i', 'I') THEN
                 has_table_privilege(t.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
                 OR has_any_column_privilege(t.oid, 'SELECT, INSERT, UPDATE, REFERENCES')
            ELSE has_table_privilege(c.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
                 OR has_any_column_privilege(c.oid, 'SELECT, INSERT, UPDATE, REFERENCES') END
UNION ALL
SELECT upper(f.nspname),
       upper(f.name),
       NULL,
       f.object_id,
       NULL,
       f.object_type,
       NULL, NULL, NULL,
       'VALID', 'N', 'N', 'N', 1, NULL, 'NONE',
       CASE WHEN f.nspname = 'sys' THEN 'Y' ELSE 'N' END
  FROM (SELECT n.nspname,
               CASE WHEN n.nspname = 'sys' AND p.pronargs = 0 AND p.proname LIKE '%\_package'
                    THEN left(p.proname, -8) ELSE p.proname END AS name,
               CASE WHEN n.nspname = 'sys' AND p.pronargs = 0 AND p.proname LIKE '%\_package' THEN 'PACKAGE'
                    WHEN p.prokind = 'p' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS object_type,
               min(p.oid)::bigint AS object_id
          FROM pg_proc p
          JOIN pg_namespace n ON n.oid = p.pronamespace
         WHERE n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
           AND n.nspname !~ '^pg_(toast_)?temp_'
           AND has_schema_privilege(n.oid, 'USAGE')
           AND has_function_privilege(p.oid, 'EXECUTE')
         GROUP BY 1, 2, 3) f
UNION ALL
SELECT upper(n.nspname),
       upper(g.tgname),
       NULL,
       g.oid::bigint,
       NULL,
       'TRIGGER',
       NULL, NULL, NULL,
       CASE WHEN g.tgenabled = 'D' THEN 'INVALID' ELSE 'VALID' END, 'N', 'N', 'N', 3, NULL, 'NONE',
       CASE WHEN n.nspname = 'sys' THEN 'Y' ELSE 'N' END
  FROM pg_trigger g
  JOIN pg_class c ON c.oid = g.tgrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
 WHERE NOT g.tgisinternal
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND n.nspname !~ '^pg_(toast_)?temp_'
   AND has_schema_privilege(n.oid, 'USAGE')
   AND (has_table_privilege(c.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
        OR has_any_column_privilege(c.oid, 'SELECT, INSERT, UPDATE, REFERENCES'));

-- Tables (ordinary and partitioned) the current user holds some privilege on.
CREATE OR REPLACE VIEW sys.all_tables AS
SELECT upper(n.nspname) AS owner,
       upper(c.relname) AS table_name,
       upper(coalesce(ts.spcname, dts.spcname)) AS tablespace_name,
       NULL::text AS cluster_name,
       NULL::text AS iot_name,
       'VALID'::text AS status,
       10 AS pct_free,
       CASE WHEN c.relpersistence = 'u' THEN 'NO' ELSE 'YES' END AS logging,
       CASE WHEN c.reltuples < 0 THEN NULL ELSE c.reltuples::bigint END AS num_rows,
       CASE WHEN c.reltuples < 0 THEN NULL ELSE c.relpages::bigint END AS blocks,
       0 AS empty_blocks,
       NULL::bigint AS avg_row_len,
       '1'::text AS degree,
       'N'::text AS cache,
       CASE WHEN c.reltuples < 0 THEN NULL ELSE c.reltuples::bigint END AS sample_size,
       greatest(st.last_analyze, st.last_autoanalyze)::timestamp(0) AS last_analyzed,
       CASE WHEN c.relkind = 'p' THEN 'YES' ELSE 'NO' END AS partitioned,
       NULL::text AS iot_type,
       CASE WHEN c.relpersistence = 't' THEN 'Y' ELSE 'N' END AS temporary,
       'N'::text AS secondary,
       'NO'::text AS nested,
       'DEFAULT'::text AS buffer_pool,
       'DISABLED'::text AS row_movement,
       CASE WHEN c.reltuples < 0 THEN 'NO' ELSE 'YES' END AS global_stats,
       'NO'::text AS user_stats,
       'YES'::text AS monitoring,
       'DISABLED'::text AS compression,
       'NO'::text AS dropped,
       'NO'::text AS read_only
  FROM pg_class c
  JOIN pg_namespace n ON n.oid = c.relnamespace
  LEFT JOIN pg_tablespace ts ON ts.oid = c.reltablespace
  LEFT JOIN pg_database d ON d.datname = current_database()
  LEFT JOIN pg_tablespace dts ON dts.oid = d.dattablespace
  LEFT JOIN pg_stat_all_tables st ON st.relid = c.oid
 WHERE c.relkind IN ('r', 'p')
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND n.nspname !~ '^pg_(toast_)?temp_'
   AND has_schema_privilege(n.oid, 'USAGE')
   AND (has_table_privilege(c.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
        OR has_any_column_privilege(c.oid, 'SELECT, INSERT, UPDATE, REFERENCES'));

-- Columns of the tables, views and materialized views in ALL_OBJECTS, with PostgreSQL's types named
-- as Oracle's (domains by their base type; a type with no Oracle counterpart keeps its own name).
CREATE OR REPLACE VIEW sys.all_tab_cols AS
SELECT upper(n.nspname) AS owner,
       upper(c.relname) AS table_name,
       upper(a.attname) AS column_name,
       ty.data_type,
       NULL::text AS data_type_mod,
       CASE WHEN bt.typnamespace = 'pg_catalog'::regnamespace THEN NULL
            ELSE upper(bt.typnamespace::regnamespace::text) END AS data_type_owner,
       ty.data_length,
       ty.data_precision,
       ty.data_scale,
       CASE WHEN a.attnotnull THEN 'N' ELSE 'Y' END AS nullable,
       (SELECT count(*) FROM pg_attribute a2
         WHERE a2.attrelid = a.attrelid AND a2.attnum > 0 AND NOT a2.attisdropped
           AND a2.attnum <= a.attnum)::int AS column_id,
       length(pg_get_expr(ad.adbin, ad.adrelid)) AS default_length,
       pg_get_expr(ad.adbin, ad.adrelid) AS data_default,
       round(CASE WHEN s.n_distinct IS NULL THEN NULL
                  WHEN s.n_distinct >= 0 THEN s.n_distinct
                  ELSE -s.n_distinct * greatest(c.reltuples, 0) END)::bigint AS num_distinct,
       NULL::bytea AS low_value,
       NULL::bytea AS high_value,
       CASE WHEN s.n_distinct IS NULL OR s.n_distinct = 0 THEN NULL
            WHEN s.n_distinct > 0 THEN 1 / s.n_distinct
            WHEN c.reltuples > 0 THEN 1 / (-s.n_distinct * c.reltuples) END::numeric AS density,
       round(s.null_frac * greatest(c.reltuples, 0))::bigint AS num_nulls,
       CASE WHEN s.histogram_bounds IS NOT NULL THEN array_length(s.histogram_bounds::text::text[], 1) - 1
            WHEN s.most_common_vals IS NOT NULL THEN array_length(s.most_common_vals::text::text[], 1) END AS num_buckets,
       CASE WHEN s.attname IS NULL THEN NULL
            ELSE greatest(st.last_analyze, st.last_autoanalyze)::timestamp(0) END AS last_analyzed,
       CASE WHEN s.attname IS NULL THEN NULL ELSE greatest(c.reltuples, 0)::bigint END AS sample_size,
       CASE WHEN ty.char_used IS NULL THEN NULL ELSE 'AL32UTF8' END AS character_set_name,
       NULL::text AS char_col_decl_length,
       CASE WHEN s.attname IS NULL THEN 'NO' ELSE 'YES' END AS global_stats,
       'NO'::text AS user_stats,
       s.avg_width AS avg_col_len,
       coalesce(ty.char_length, 0) AS char_length,
       ty.char_used,
       'NO'::text AS v80_fmt_image,
       'NO'::text AS data_upgraded,
       'NO'::text AS hidden_column,
       CASE WHEN a.attgenerated = 's' THEN 'YES' ELSE 'NO' END AS virtual_column,
       (SELECT count(*) FROM pg_attribute a2
         WHERE a2.attrelid = a.attrelid AND a2.attnum > 0 AND NOT a2.attisdropped
           AND a2.attnum <= a.attnum)::int AS segment_column_id,
       a.attnum::int AS internal_column_id,
       CASE WHEN s.histogram_bounds IS NOT NULL THEN 'HEIGHT BALANCED'
            WHEN s.most_common_vals IS NOT NULL THEN 'FREQUENCY'
            ELSE 'NONE' END AS histogram,
       upper(a.attname) AS qualified_col_name,
       'YES'::text AS user_generated,
       'NO'::text AS default_on_null,
       CASE WHEN a.attidentity <> '' THEN 'YES' ELSE 'NO' END AS identity_column,
       NULL::text AS evaluation_edition,
       NULL::text AS unusable_before,
       NULL::text AS unusable_beginning,
       CASE WHEN ty.char_used IS NULL THEN NULL ELSE 'USING_NLS_COMP' END AS collation
  FROM pg_attribute a
  JOIN pg_class c ON c.oid = a.attrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
  JOIN pg_type at ON at.oid = a.atttypid
  JOIN pg_type bt ON bt.oid = CASE WHEN at.typtype = 'd' THEN at.typbasetype ELSE at.oid END
  LEFT JOIN pg_attrdef ad ON ad.adrelid = a.attrelid AND ad.adnum = a.attnum
  LEFT JOIN pg_stats s ON s.schemaname = n.nspname AND s.tablename = c.relname
                      AND s.attname = a.attname AND NOT s.inherited
  LEFT JOIN pg_stat_all_tables st ON st.relid = c.oid
  CROSS JOIN LATERAL (
      SELECT CASE WHEN at.typtype = 'd' THEN at.typtypmod ELSE a.atttypmod END AS typmod) m
  CROSS JOIN LATERAL (
      SELECT CASE bt.typname
                  WHEN 'varchar' THEN 'VARCHAR2'
                  WHEN 'bpchar' THEN 'CHAR'
                  WHEN 'name' THEN 'VARCHAR2'
                  WHEN 'text' THEN 'CLOB'
                  WHEN 'json' THEN 'CLOB'
                  WHEN 'jsonb' THEN 'CLOB'
                  WHEN 'xml' THEN 'XMLTYPE'
                  WHEN 'bytea' THEN 'BLOB'
                  WHEN 'int2' THEN 'NUMBER'
                  WHEN 'int4' THEN 'NUMBER'
                  WHEN 'int8' THEN 'NUMBER'
                  WHEN 'oid' THEN 'NUMBER'
                  WHEN 'numeric' THEN 'NUMBER'
                  WHEN 'float4' THEN 'BINARY_FLOAT'
                  WHEN 'float8' THEN 'BINARY_DOUBLE'
                  WHEN 'bool' THEN 'BOOLEAN'
                  WHEN 'date' THEN 'DATE'
                  WHEN 'timestamp' THEN format('TIMESTAMP(%s)', CASE WHEN m.typmod >= 0 THEN m.typmod ELSE 6 END)
                  WHEN 'timestamptz' THEN format('TIMESTAMP(%s) WITH TIME ZONE', CASE WHEN m.typmod >= 0 THEN m.typmod ELSE 6 END)
                  WHEN 'interval' THEN 'INTERVAL DAY(2) TO SECOND(6)'
                  WHEN 'uuid' THEN 'RAW'
                  ELSE upper(format_type(bt.oid, NULL)) END AS data_type,
             CASE WHEN bt.typname IN ('varchar', 'bpchar') AND m.typmod > 4 THEN m.typmod - 4
                  WHEN bt.typname = 'varchar' THEN 4000
                  WHEN bt.typname = 'bpchar' THEN 1
                  WHEN bt.typname = 'name' THEN 63
                  WHEN bt.typname IN ('int2', 'int4', 'int8', 'oid', 'numeric') THEN 22
                  WHEN bt.typname = 'date' THEN 7
                  WHEN bt.typname IN ('timestamp', 'interval') THEN 11
                  WHEN bt.typname = 'timestamptz' THEN 13
                  WHEN bt.typname = 'uuid' THEN 16
                  WHEN bt.typlen > 0 THEN bt.typlen
                  ELSE 4000 END AS data_length,
             CASE bt.typname WHEN 'int2' THEN 5 WHEN 'int4' THEN 10 WHEN 'int8' THEN 19 WHEN 'oid' THEN 10
                  WHEN 'numeric' THEN CASE WHEN m.typmod >= 4 THEN ((m.typmod - 4) >> 16) & 65535 END
                  WHEN 'float4' THEN 63 WHEN 'float8' THEN 126 END AS data_precision,
             CASE WHEN bt.typname IN ('int2', 'int4', 'int8', 'oid') THEN 0
                  WHEN bt.typname = 'numeric' AND m.typmod >= 4
                       THEN (((m.typmod - 4) & 2047) # 1024) - 1024
                  WHEN bt.typname IN ('timestamp', 'timestamptz') THEN CASE WHEN m.typmod >= 0 THEN m.typmod ELSE 6 END
                  WHEN bt.typname = 'interval' THEN 6 END AS data_scale,
             CASE WHEN bt.typname IN ('varchar', 'bpchar') AND m.typmod > 4 THEN m.typmod - 4
                  WHEN bt.typname = 'varchar' THEN 4000
                  WHEN bt.typname = 'bpchar' THEN 1
                  WHEN bt.typname = 'name' THEN 63 END AS char_length,
             CASE WHEN bt.typname IN ('varchar', 'bpchar', 'name') THEN 'C'
                  WHEN bt.typname IN ('text', 'json', 'jsonb') THEN 'C' END AS char_used) ty
 WHERE a.attnum > 0
   AND NOT a.attisdropped
   AND c.relkind IN ('r', 'p', 'f', 'v', 'm')
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND n.nspname !~ '^pg_(toast_)?temp_'
   AND has_schema_privilege(n.oid, 'USAGE')
   AND (has_table_privilege(c.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
        OR has_any_column_privilege(c.oid, 'SELECT, INSERT, UPDATE, REFERENCES'));

-- PostgreSQL has no hidden columns, so ALL_TAB_COLUMNS has the rows of ALL_TAB_COLS and Oracle's
-- narrower column list.
CREATE OR REPLACE VIEW sys.all_tab_columns AS
SELECT owner, table_name, column_name, data_type, data_type_mod, data_type_owner, data_length,
       data_precision, data_scale, nullable, column_id, default_length, data_default, num_distinct,
       low_value, high_value, density, num_nulls, num_buckets, last_analyzed, sample_size,
       character_set_name, char_col_decl_length, global_stats, user_stats, avg_col_len,
       char_length, char_used, v80_fmt_image, data_upgraded, histogram, default_on_null,
       identity_column, evaluation_edition, unusable_before, unusable_beginning, "collation"
  FROM sys.all_tab_cols;

-- Indexes on the tables the current user holds some privilege on (the same rows as the INDEX rows
-- of ALL_OBJECTS).
CREATE OR REPLACE VIEW sys.all_indexes AS
SELECT upper(n.nspname) AS owner,
       upper(c.relname) AS index_name,
       CASE WHEN am.amname NOT IN ('btree', 'hash') THEN 'DOMAIN'
            WHEN x.indexprs IS NOT NULL THEN 'FUNCTION-BASED NORMAL'
            ELSE 'NORMAL' END AS index_type,
       upper(tn.nspname) AS table_owner,
       upper(t.relname) AS table_name,
       'TABLE'::text AS table_type,
       CASE WHEN x.indisunique THEN 'UNIQUE' ELSE 'NONUNIQUE' END AS uniqueness,
       'DISABLED'::text AS compression,
       NULL::int AS prefix_length,
       upper(coalesce(ts.spcname, dts.spcname)) AS tablespace_name,
       10 AS pct_free,
       CASE WHEN c.relpersistence = 'u' THEN 'NO' ELSE 'YES' END AS logging,
       NULL::int AS blevel,
       CASE WHEN c.reltuples < 0 THEN NULL ELSE c.relpages::bigint END AS leaf_blocks,
       NULL::bigint AS distinct_keys,
       NULL::bigint AS avg_leaf_blocks_per_key,
       NULL::bigint AS avg_data_blocks_per_key,
       NULL::bigint AS clustering_factor,
       CASE WHEN x.indisvalid THEN 'VALID' ELSE 'UNUSABLE' END AS status,
       CASE WHEN c.reltuples < 0 THEN NULL ELSE c.reltuples::bigint END AS num_rows,
       CASE WHEN c.reltuples < 0 THEN NULL ELSE c.reltuples::bigint END AS sample_size,
       greatest(st.last_analyze, st.last_autoanalyze)::timestamp(0) AS last_analyzed,
       '1'::text AS degree,
       CASE WHEN c.relkind = 'I' THEN 'YES' ELSE 'NO' END AS partitioned,
       CASE WHEN c.relpersistence = 't' THEN 'Y' ELSE 'N' END AS temporary,
       CASE WHEN EXISTS (SELECT 1 FROM pg_constraint k WHERE k.conindid = c.oid AND k.contype IN ('p', 'u'))
            THEN 'Y' ELSE 'N' END AS generated,
       'N'::text AS secondary,
       'DEFAULT'::text AS buffer_pool,
       CASE WHEN c.reltuples < 0 THEN 'NO' ELSE 'YES' END AS global_stats,
       'NO'::text AS user_stats,
       NULL::text AS ityp_owner,
       CASE WHEN am.amname NOT IN ('btree', 'hash') THEN upper(am.amname) END AS ityp_name,
       CASE WHEN x.indexprs IS NOT NULL THEN 'ENABLED' END AS funcidx_status,
       'NO'::text AS join_index,
       'NO'::text AS dropped,
       'VISIBLE'::text AS visibility,
       CASE WHEN EXISTS (SELECT 1 FROM pg_constraint k WHERE k.conindid = c.oid AND k.contype IN ('p', 'u', 'x'))
            THEN 'YES' ELSE 'NO' END AS constraint_index
  FROM pg_index x
  JOIN pg_class c ON c.oid = x.indexrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
  JOIN pg_class t ON t.oid = x.indrelid
  JOIN pg_namespace tn ON tn.oid = t.relnamespace
  JOIN pg_am am ON am.oid = c.relam
  LEFT JOIN pg_tablespace ts ON ts.oid = c.reltablespace
  LEFT JOIN pg_database d ON d.datname = current_database()
  LEFT JOIN pg_tablespace dts ON dts.oid = d.dattablespace
  LEFT JOIN pg_stat_all_tables st ON st.relid = t.oid
 WHERE n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND n.nspname !~ '^pg_(toast_)?temp_'
   AND has_schema_privilege(n.oid, 'USAGE')
   AND (has_table_privilege(t.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
        OR has_any_column_privilege(t.oid, 'SELECT, INSERT, UPDATE, REFERENCES'));

-- Key columns of those indexes; an expression column is named SYS_NC<position>$ as Oracle names
-- the hidden column behind a function-based index.
CREATE OR REPLACE VIEW sys.all_ind_columns AS
SELECT upper(n.nspname) AS index_owner,
       upper(c.relname) AS index_name,
       upper(tn.nspname) AS table_owner,
       upper(t.relname) AS table_name,
       coalesce(upper(a.attname), format('SYS_NC%s$', lpad(k.pos::text, 5, '0'))) AS column_name,
       k.pos AS column_position,
       CASE WHEN a.attname IS NULL THEN 22
            WHEN a.atttypmod > 4 AND a.atttypid IN ('varchar'::regtype, 'bpchar'::regtype) THEN a.atttypmod - 4
            WHEN a.atttypid IN ('int2'::regtype, 'int4'::regtype, 'int8'::regtype, 'oid'::regtype,
                                'numeric'::regtype) THEN 22
            WHEN a.atttypid = 'date'::regtype THEN 7
            WHEN a.atttypid IN ('timestamp'::regtype, 'interval'::regtype) THEN 11
            WHEN a.atttypid = 'timestamptz'::regtype THEN 13
            WHEN a.attlen > 0 THEN a.attlen::int ELSE 4000 END AS column_length,
       CASE WHEN a.atttypmod > 4 AND a.atttypid IN ('varchar'::regtype, 'bpchar'::regtype) THEN a.atttypmod - 4
            ELSE 0 END AS char_length,
       CASE WHEN (x.indoption[k.pos - 1] & 1) = 1 THEN 'DESC' ELSE 'ASC' END AS descend,
       NULL::int AS collated_column_id
  FROM pg_index x
  JOIN pg_class c ON c.oid = x.indexrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
  JOIN pg_class t ON t.oid = x.indrelid
  JOIN pg_namespace tn ON tn.oid = t.relnamespace
  CROSS JOIN LATERAL generate_series(1, x.indnkeyatts::int) AS k(pos)
  LEFT JOIN pg_attribute a ON a.attrelid = t.oid AND a.attnum = x.indkey[k.pos - 1] AND a.attnum > 0
 WHERE n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND n.nspname !~ '^pg_(toast_)?temp_'
   AND has_schema_privilege(n.oid, 'USAGE')
   AND (has_table_privilege(t.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
        OR has_any_column_privilege(t.oid, 'SELECT, INSERT, UPDATE, REFERENCES'));

---------------------------------------------------------------------------------------------------
-- Privileges
---------------------------------------------------------------------------------------------------

-- The current user's system privileges: CREATE SESSION for everyone; the DBA set for a superuser;
-- CREATE TABLE for CREATEDB, CREATEROLE, CREATE on the database or on a schema it may use; SELECT
-- ANY DICTIONARY for a member of pg_read_all_stats; and whatever sys.granted_sys_privs grants to the
-- user, to a role it belongs to, or to PUBLIC.
CREATE OR REPLACE VIEW sys.session_privs AS
SELECT DISTINCT p.privilege
  FROM pg_roles r
 CROSS JOIN LATERAL (
       SELECT 'CREATE SESSION'::text
       UNION ALL
       SELECT unnest(ARRAY['ALTER SESSION', 'ALTER SYSTEM', 'SELECT ANY TABLE', 'SELECT ANY DICTIONARY',
                           'CREATE TABLE', 'CREATE ANY OUTLINE', 'ALTER ANY OUTLINE', 'DROP ANY OUTLINE',
                           'ADMINISTER SQL MANAGEMENT OBJECT', 'CREATE SQL TRANSLATION PROFILE'])
        WHERE r.rolsuper
       UNION ALL
       SELECT 'CREATE TABLE'
        WHERE r.rolcreatedb OR r.rolcreaterole
           OR has_database_privilege(current_database(), 'CREATE')
           OR EXISTS (SELECT 1 FROM pg_namespace n
                       WHERE n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast', 'sys')
                         AND n.nspname !~ '^pg_(toast_)?temp_'
                         AND has_schema_privilege(n.oid, 'USAGE')
                         AND has_schema_privilege(n.oid, 'CREATE'))
       UNION ALL
       SELECT 'SELECT ANY DICTIONARY'
        WHERE pg_has_role(r.oid, 'pg_read_all_stats', 'MEMBER')
       UNION ALL
       SELECT upper(g.privilege)
         FROM sys.granted_sys_privs g
        WHERE upper(g.grantee) = 'PUBLIC'
           OR EXISTS (SELECT 1 FROM pg_roles gr
                       WHERE upper(gr.rolname) = upper(g.grantee)
                         AND pg_has_role(r.oid, gr.oid, 'MEMBER'))) AS p(privilege)
 WHERE r.rolname = current_user;

CREATE OR REPLACE VIEW sys.user_sys_privs AS
SELECT upper(current_user) AS username,
       sp.privilege,
       CASE WHEN r.rolsuper THEN 'YES' ELSE 'NO' END AS admin_option,
       'NO'::text AS common,
       'NO'::text AS inherited
  FROM sys.session_privs sp
  JOIN pg_roles r ON r.rolname = current_user;

-- Roles granted directly to the current user; a superuser also holds DBA.
CREATE OR REPLACE VIEW sys.user_role_privs AS
SELECT upper(current_user) AS username,
       upper(g.rolname) AS granted_role,
       CASE WHEN m.admin_option THEN 'YES' ELSE 'NO' END AS admin_option,
       'NO'::text AS delegate_option,
       CASE WHEN u.rolinherit THEN 'YES' ELSE 'NO' END AS default_role,
       'NO'::text AS os_granted,
       'NO'::text AS common,
       'NO'::text AS inherited
  FROM pg_auth_members m
  JOIN pg_roles g ON g.oid = m.roleid
  JOIN pg_roles u ON u.oid = m.member
 WHERE u.rolname = current_user
UNION ALL
SELECT upper(current_user), 'DBA', 'YES', 'NO', 'YES', 'NO', 'NO', 'NO'
  FROM pg_roles u
 WHERE u.rolname = current_user AND u.rolsuper;

---------------------------------------------------------------------------------------------------
-- Performance views (readable by superusers and members of pg_read_all_stats)
---------------------------------------------------------------------------------------------------

-- TYPE as Oracle numbers it: 1 boolean, 2 string (also enum and real), 3 integer, 6 big integer
-- (an integer counted in bytes or blocks). VALUE of a big integer is in bytes; DISPLAY_VALUE is
-- PostgreSQL's own text. ISSES_MODIFIABLE: settable with SET (context user or superuser).
CREATE OR REPLACE VIEW sys.v_$parameter AS
SELECT row_number() OVER (ORDER BY s.name)::int AS num,
       s.name,
       CASE s.vartype WHEN 'bool' THEN 1 WHEN 'integer' THEN CASE WHEN s.unit LIKE '%B' THEN 6 ELSE 3 END
                      ELSE 2 END AS type,
       CASE WHEN s.vartype = 'bool' THEN CASE s.setting WHEN 'on' THEN 'TRUE' ELSE 'FALSE' END
            WHEN s.vartype = 'integer' AND s.unit LIKE '%B' AND s.setting::numeric >= 0
                 THEN (s.setting::numeric * CASE s.unit WHEN 'kB' THEN 1024 WHEN '8kB' THEN 8192
                                                        WHEN 'MB' THEN 1048576 WHEN 'GB' THEN 1073741824
                                                        ELSE 1 END)::text
            ELSE s.setting END AS value,
       current_setting(s.name) AS display_value,
       CASE WHEN s.source = 'default' THEN 'TRUE' ELSE 'FALSE' END AS isdefault,
       CASE WHEN s.context IN ('user', 'superuser') THEN 'TRUE' ELSE 'FALSE' END AS isses_modifiable,
       CASE WHEN s.context IN ('user', 'superuser', 'sighup') THEN 'IMMEDIATE'
            WHEN s.context IN ('backend', 'superuser-backend') THEN 'DEFERRED'
            ELSE 'FALSE' END AS issys_modifiable,
       CASE WHEN s.context IN ('user', 'superuser', 'sighup') THEN 'TRUE' ELSE 'FALSE' END AS isinstance_modifiable,
       CASE WHEN s.source = 'session' THEN 'MODIFIED' ELSE 'FALSE' END AS ismodified,
       'FALSE'::text AS isadjusted,
       'FALSE'::text AS isdeprecated,
       'FALSE'::text AS isbasic,
       s.short_desc AS description,
       NULL::text AS update_comment,
       s.boot_val AS default_value,
       0 AS con_id
  FROM (SELECT name, vartype, unit, setting, source, context, short_desc, boot_val FROM pg_settings
        UNION ALL
        -- Oracle's trace folders, which PostgreSQL lacks: the database setting oracle.<name> (trace.sql).
        SELECT p.name, 'string', NULL, coalesce(current_setting('oracle.' || p.name, true), ''), 'database',
               'sighup', p.descr, ''
          FROM (VALUES ('user_dump_dest', 'Destination of the trace files'),
                       ('utl_file_dir', 'Folders UTL_FILE may open by path')) p(name, descr)) s;

-- Every server process. SID is the process id; SCHEMANAME is the current schema for this session
-- and the login name for others (PostgreSQL does not show another session's search_path); OSUSER
-- is the login name (the client's OS user is not known to the server).
CREATE OR REPLACE VIEW sys.v_$session AS
SELECT lpad(upper(to_hex(a.pid)), 16, '0') AS saddr,
       a.pid AS sid,
       0 AS "SERIAL#",
       a.pid AS audsid,
       lpad(upper(to_hex(a.pid)), 16, '0') AS paddr,
       a.usesysid::bigint AS "USER#",
       upper(a.usename::text) AS username,
       0 AS command,
       CASE WHEN a.state = 'active' THEN 'ACTIVE' ELSE 'INACTIVE' END AS status,
       'DEDICATED'::text AS server,
       CASE WHEN a.pid = pg_backend_pid() THEN upper(coalesce(current_schema(), a.usename::text))
            ELSE upper(a.usename::text) END AS schemaname,
       a.usename::text AS osuser,
       CASE WHEN a.client_port IS NULL THEN NULL ELSE a.client_port::text END AS process,
       host(a.client_addr) AS machine,
       coalesce(a.client_hostname, host(a.client_addr), CASE WHEN a.client_port = -1 THEN 'localhost' END) AS terminal,
       nullif(a.application_name, '') AS program,
       CASE WHEN a.backend_type = 'client backend' THEN 'USER' ELSE 'BACKGROUND' END AS type,
       NULL::text AS sql_address,
       0::bigint AS sql_hash_value,
       NULL::text AS sql_id,
       NULL::text AS prev_sql_id,
       nullif(a.application_name, '') AS module,
       NULL::text AS action,
       NULL::text AS client_info,
       a.backend_start AS logon_time,
       extract(epoch FROM now() - coalesce(a.state_change, a.backend_start))::int AS last_call_et,
       a.datname::text AS service_name,
       (pg_blocking_pids(a.pid))[1] AS blocking_session,
       coalesce(a.wait_event, CASE WHEN a.state = 'active' THEN 'ON CPU' ELSE 'SQL*Net message from client' END) AS event,
       coalesce(a.wait_event_type, CASE WHEN a.state = 'active' THEN 'Other' ELSE 'Idle' END) AS wait_class,
       'DISABLED'::text AS sql_trace,
       a.backend_type AS backend_type
  FROM pg_stat_activity a;

-- The shared SQL area: one row per statement text the server's sessions are running or ran last
-- (pg_stat_activity.query), with the sessions that have it. ADDRESS and HASH_VALUE come from the
-- text's hash; PostgreSQL keeps no execution counts beyond the sessions now there.
CREATE OR REPLACE VIEW sys.v_$sqlarea AS
SELECT left(a.query, 1000) AS sql_text,
       a.query AS sql_fulltext,
       md5(a.query) AS sql_id,
       upper(left(md5(a.query), 16)) AS address,
       ('x' || left(md5(a.query), 8))::bit(32)::int::bigint AS hash_value,
       min(nullif(a.application_name, '')) AS module,
       NULL::text AS action,
       upper(min(a.usename::text)) AS parsing_schema_name,
       min(a.usesysid)::bigint AS parsing_user_id,
       count(*)::bigint AS executions,
       count(*) FILTER (WHERE a.state = 'active')::bigint AS users_executing,
       to_char(min(coalesce(a.query_start, a.backend_start)), 'YYYY-MM-DD/HH24:MI:SS') AS first_load_time,
       1 AS command_type,
       0 AS con_id
  FROM pg_stat_activity a
 WHERE a.backend_type = 'client backend' AND coalesce(a.query, '') <> ''
 GROUP BY a.query;

CREATE OR REPLACE VIEW sys.v_$process AS
SELECT lpad(upper(to_hex(a.pid)), 16, '0') AS addr,
       a.pid AS pid,
       a.pid::text AS spid,
       0 AS "SERIAL#",
       'postgres'::text AS username,
       coalesce(host(inet_server_addr()), 'localhost') AS terminal,
       'postgres (' || a.backend_type || ')' AS program,
       CASE WHEN a.backend_type = 'client backend' THEN NULL ELSE '1' END AS background,
       NULL::text AS traceid,
       NULL::text AS tracefile,
       0 AS con_id
  FROM pg_stat_activity a;

-- Statistics of the current database from pg_stat_database, one row per statistic (PostgreSQL keeps
-- them per database, not per session). Times are in milliseconds.
CREATE OR REPLACE VIEW sys.v_$statname AS
SELECT s.n AS "STATISTIC#", s.name, s.class, 0 AS con_id
  FROM (VALUES (0, 'user commits', 1),
               (1, 'user rollbacks', 1),
               (2, 'physical reads', 8),
               (3, 'consistent gets', 8),
               (4, 'table scan rows gotten', 64),
               (5, 'table fetch by rowid', 64),
               (6, 'rows inserted', 64),
               (7, 'rows updated', 64),
               (8, 'rows deleted', 64),
               (9, 'recovery conflicts', 1),
               (10, 'temp files', 8),
               (11, 'temp bytes', 8),
               (12, 'enqueue deadlocks', 4),
               (13, 'checksum failures', 8),
               (14, 'block read time (ms)', 8),
               (15, 'block write time (ms)', 8),
               (16, 'session time (ms)', 1),
               (17, 'active time (ms)', 1),
               (18, 'idle in transaction time (ms)', 1),
               (19, 'logons cumulative', 1),
               (20, 'sessions abandoned', 1),
               (21, 'sessions fatal', 1),
               (22, 'sessions killed', 1)) AS s(n, name, class);

CREATE OR REPLACE VIEW sys.v_$mystat AS
SELECT pg_backend_pid() AS sid, v.n AS "STATISTIC#", v.value, 0 AS con_id
  FROM pg_stat_database d
 CROSS JOIN LATERAL (VALUES (0, d.xact_commit::numeric),
                            (1, d.xact_rollback::numeric),
                            (2, d.blks_read::numeric),
                            (3, d.blks_hit::numeric),
                            (4, d.tup_returned::numeric),
                            (5, d.tup_fetched::numeric),
                            (6, d.tup_inserted::numeric),
                            (7, d.tup_updated::numeric),
                            (8, d.tup_deleted::numeric),
                            (9, d.conflicts::numeric),
                            (10, d.temp_files::numeric),
                            (11, d.temp_bytes::numeric),
                            (12, d.deadlocks::numeric),
                            (13, coalesce(d.checksum_failures, 0)::numeric),
                            (14, round(d.blk_read_time::numeric)),
                            (15, round(d.blk_write_time::numeric)),
                            (16, round(d.session_time::numeric)),
                            (17, round(d.active_time::numeric)),
                            (18, round(d.idle_in_transaction_time::numeric)),
                            (19, d.sessions::numeric),
                            (20, d.sessions_abandoned::numeric),
                            (21, d.sessions_fatal::numeric),
                            (22, d.sessions_killed::numeric)) AS v(n, value)
 WHERE d.datname = current_database();

---------------------------------------------------------------------------------------------------
-- Grants
---------------------------------------------------------------------------------------------------

GRANT SELECT ON sys.dual, sys.v_$version, sys.all_users, sys.all_objects, sys.all_tables,
                sys.all_tab_cols, sys.all_tab_columns, sys.all_indexes, sys.all_ind_columns,
                sys.session_privs, sys.user_sys_privs, sys.user_role_privs
   TO PUBLIC;

REVOKE ALL ON sys.v_$instance, sys.v_$parameter, sys.v_$session, sys.v_$process, sys.v_$mystat,
              sys.v_$statname, sys.v_$sqlarea
  FROM PUBLIC;
GRANT SELECT ON sys.v_$instance, sys.v_$parameter, sys.v_$session, sys.v_$process, sys.v_$mystat,
                sys.v_$statname, sys.v_$sqlarea
   TO pg_read_all_stats;
