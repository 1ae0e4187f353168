-- The Oracle server's stand-in, part two: SQL plan management (SPM). The SQL management base is a
-- table of baselines in schema sys, read through DBA_SQL_PLAN_BASELINES and changed through
-- DBMS_SPM.ALTER_SQL_PLAN_BASELINE and DROP_SQL_PLAN_BASELINE; DBMS_XPLAN.DISPLAY_SQL_PLAN_BASELINE
-- shows a baseline's plan, made from its SQL text by PostgreSQL's own EXPLAIN. The SPM settings are
-- DBA_SQL_MANAGEMENT_CONFIG and the two optimizer baseline parameters in V_$SYSTEM_PARAMETER; the
-- SYSAUX tablespace, which holds the SQL management base, is the current database in
-- DBA_DATA_FILES. DBMS_SPM and DBMS_XPLAN are schemas, so DBMS_SPM.NAME(arg=>...) resolves.
--
-- Baselines are rows a user inserts; only SQL_TEXT is needed, the rest has Oracle's defaults:
--   INSERT INTO sys.dba_sql_plan_baselines (sql_text) VALUES ('select * from scott.emp');
-- The same SQL text (blanks and case aside) gives the same SIGNATURE and SQL_HANDLE, so a second
-- insert of it adds a second plan to that SQL handle; each plan gets a PLAN_NAME of its own.
--
-- Everything here is for superusers (the DBA login system/manager), as in Oracle it is for DBAs.
-- Load with load.sh (after oracle_dictionary.sql); idempotent.

SET client_min_messages = warning;
CREATE SCHEMA IF NOT EXISTS dbms_spm;
CREATE SCHEMA IF NOT EXISTS dbms_xplan;
GRANT USAGE ON SCHEMA dbms_spm, dbms_xplan TO PUBLIC;

-- PL/SQL's integer type, for the anonymous blocks that the client runs as PL/pgSQL DO blocks.
DO $pls$
BEGIN
    IF NOT EXISTS (SELECT FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace
                    WHERE n.nspname = 'sys' AND t.typname = 'pls_integer') THEN
        CREATE DOMAIN sys.pls_integer AS integer;
    END IF;
END
$pls$;

---------------------------------------------------------------------------------------------------
-- The SQL management base
---------------------------------------------------------------------------------------------------

CREATE SEQUENCE IF NOT EXISTS sys.sql_plan_baseline_seq;

CREATE TABLE IF NOT EXISTS sys.dba_sql_plan_baselines (
    signature           numeric,
    sql_handle          text,
    sql_text            text NOT NULL,
    plan_name           text,
    creator             text DEFAULT upper(current_user),
    origin              text DEFAULT 'MANUAL-LOAD',
    parsing_schema_name text DEFAULT upper(current_schema()),
    description         text,
    version             text DEFAULT current_setting('server_version'),
    created             timestamp DEFAULT localtimestamp,
    last_modified       timestamp DEFAULT localtimestamp,
    last_executed       timestamp,
    last_verified       timestamp,
    enabled             text DEFAULT 'YES' CHECK (enabled IN ('YES', 'NO')),
    accepted            text DEFAULT 'YES' CHECK (accepted IN ('YES', 'NO')),
    fixed               text DEFAULT 'NO' CHECK (fixed IN ('YES', 'NO')),
    reproduced          text DEFAULT 'YES',
    autopurge           text DEFAULT 'YES' CHECK (autopurge IN ('YES', 'NO')),
    adaptive            text DEFAULT 'NO',
    optimizer_cost      bigint,
    module              text,
    action              text,
    executions          bigint DEFAULT 0,
    elapsed_time        bigint DEFAULT 0,
    cpu_time            bigint DEFAULT 0,
    buffer_gets         bigint DEFAULT 0,
    disk_reads          bigint DEFAULT 0,
    direct_writes       bigint DEFAULT 0,
    rows_processed      bigint DEFAULT 0,
    fetches             bigint DEFAULT 0,
    end_of_fetch_count  bigint DEFAULT 0,
    PRIMARY KEY (sql_handle, plan_name)
);
REVOKE ALL ON sys.dba_sql_plan_baselines FROM PUBLIC;

-- SIGNATURE from the SQL text with blanks collapsed and upper-cased, SQL_HANDLE from the
-- signature, a new PLAN_NAME, and the optimizer cost of the statement's plan when it has one.
CREATE OR REPLACE FUNCTION sys.sql_plan_baseline_defaults() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE
    plan json;
BEGIN
    IF NEW.signature IS NULL THEN
        NEW.signature := ('x' || substr(md5(upper(regexp_replace(btrim(NEW.sql_text), '\s+', ' ', 'g'))), 1, 15))::bit(60)::bigint;
    END IF;
    IF NEW.sql_handle IS NULL THEN
        NEW.sql_handle := 'SQL_' || lpad(to_hex(NEW.signature::bigint), 16, '0');
    END IF;
    IF NEW.plan_name IS NULL THEN
        NEW.plan_name := 'SQL_PLAN_' || lpad(to_hex(NEW.signature::bigint), 16, '0') || '_' || nextval('sys.sql_plan_baseline_seq');
    END IF;
    IF NEW.optimizer_cost IS NULL THEN
        BEGIN
            EXECUTE 'EXPLAIN (FORMAT JSON) ' || NEW.sql_text INTO plan;
            NEW.optimizer_cost := ceil((plan -> 0 -> 'Plan' ->> 'Total Cost')::numeric);
        EXCEPTION WHEN OTHERS THEN
            NULL;   -- a statement PostgreSQL can't plan keeps no cost
        END;
    END IF;
    RETURN NEW;
END
$$;

DROP TRIGGER IF EXISTS sql_plan_baseline_defaults ON sys.dba_sql_plan_baselines;
CREATE TRIGGER sql_plan_baseline_defaults BEFORE INSERT ON sys.dba_sql_plan_baselines
    FOR EACH ROW EXECUTE FUNCTION sys.sql_plan_baseline_defaults();

---------------------------------------------------------------------------------------------------
-- Settings
---------------------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS sys.dba_sql_management_config (
    parameter_name  text PRIMARY KEY,
    parameter_value numeric,
    last_modified   timestamp,
    modified_by     text
);
INSERT INTO sys.dba_sql_management_config (parameter_name, parameter_value)
VALUES ('SPACE_BUDGET_PERCENT', 10), ('PLAN_RETENTION_WEEKS', 53)
ON CONFLICT (parameter_name) DO NOTHING;
REVOKE ALL ON sys.dba_sql_management_config FROM PUBLIC;

-- The optimizer's baseline parameters, which PostgreSQL does not have; their values are kept here.
CREATE TABLE IF NOT EXISTS sys.spm_parameters (
    name        text PRIMARY KEY,
    value       text NOT NULL CHECK (value IN ('TRUE', 'FALSE')),
    default_value text NOT NULL,
    description text
);
INSERT INTO sys.spm_parameters VALUES
    ('optimizer_capture_sql_plan_baselines', 'FALSE', 'FALSE', 'automatic capture of SQL plan baselines for repeatable statements'),
    ('optimizer_use_sql_plan_baselines', 'TRUE', 'TRUE', 'use of SQL plan baselines for captured sql statements')
ON CONFLICT (name) DO NOTHING;
REVOKE ALL ON sys.spm_parameters FROM PUBLIC;

-- The instance's parameters: those of V_$PARAMETER and the optimizer's baseline parameters.
CREATE OR REPLACE VIEW sys.v_$system_parameter AS
SELECT p.num, p.name, p.type, p.value, p.display_value, p.isdefault, p.isses_modifiable,
       p.issys_modifiable, p.isinstance_modifiable, p.ismodified, p.isadjusted, p.isdeprecated,
       p.isbasic, p.description, p.update_comment, p.default_value, p.con_id
  FROM sys.v_$parameter p
UNION ALL
SELECT (SELECT count(*) FROM pg_settings)::int + row_number() OVER (ORDER BY s.name)::int, s.name, 1,
       s.value, s.value, CASE WHEN s.value = s.default_value THEN 'TRUE' ELSE 'FALSE' END, 'TRUE',
       'IMMEDIATE', 'TRUE', 'FALSE', 'FALSE', 'FALSE', 'FALSE', s.description, NULL::text,
       s.default_value, 0
  FROM sys.spm_parameters s;
REVOKE ALL ON sys.v_$system_parameter FROM PUBLIC;
GRANT SELECT ON sys.v_$system_parameter TO pg_read_all_stats;

-- Data files: SYSTEM is the cluster's shared catalog (pg_global), SYSAUX the current database,
-- which holds the dictionary and the SQL management base.
CREATE OR REPLACE VIEW sys.dba_data_files AS
SELECT current_setting('data_directory') || '/global' AS file_name, 1 AS file_id,
       'SYSTEM'::text AS tablespace_name, pg_tablespace_size('pg_global') AS bytes,
       'AVAILABLE'::text AS status, 'NO'::text AS autoextensible, 'ONLINE'::text AS online_status
UNION ALL
SELECT current_setting('data_directory') || '/base/' || d.oid, 2,
       'SYSAUX', pg_database_size(d.oid), 'AVAILABLE', 'YES', 'ONLINE'
  FROM pg_database d
 WHERE d.datname = current_database();
REVOKE ALL ON sys.dba_data_files FROM PUBLIC;

---------------------------------------------------------------------------------------------------
-- DBMS_SPM
---------------------------------------------------------------------------------------------------

-- The plans of sql_handle named plan_name (all of the handle's plans when plan_name is NULL; the
-- plan of that name under any handle when sql_handle is NULL).
CREATE OR REPLACE FUNCTION sys.spm_matches(b sys.dba_sql_plan_baselines, sql_handle text, plan_name text)
    RETURNS boolean LANGUAGE sql STABLE AS $$
SELECT ($2 IS NOT NULL OR $3 IS NOT NULL)
   AND ($2 IS NULL OR b.sql_handle = $2)
   AND ($3 IS NULL OR b.plan_name = $3)
$$;

-- n, the number of plans a DBMS_SPM call found; none is an error.
CREATE OR REPLACE FUNCTION sys.spm_found(n integer, sql_handle text, plan_name text)
    RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    IF n = 0 THEN
        RAISE EXCEPTION 'ORA-38131: specified SQL handle % or plan name % does not exist', sql_handle, plan_name USING ERRCODE = 'P0002';
    END IF;
    RETURN n;
END
$$;

-- Sets attribute ENABLED, FIXED or AUTOPURGE ('YES'/'NO'), PLAN_NAME or DESCRIPTION of the plans
-- named; returns how many plans changed.
CREATE OR REPLACE FUNCTION dbms_spm.alter_sql_plan_baseline(sql_handle text DEFAULT NULL, plan_name text DEFAULT NULL,
                                                            attribute_name text DEFAULT NULL, attribute_value text DEFAULT NULL)
    RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    attr text := lower(attribute_name);
    val text := attribute_value;
    n integer;
BEGIN
    IF attr IN ('enabled', 'fixed', 'autopurge') THEN
        val := upper(val);
        IF val IS NULL OR val NOT IN ('YES', 'NO') THEN
            RAISE EXCEPTION 'ORA-38136: invalid attribute value % for attribute %', attribute_value, attribute_name USING ERRCODE = '22023';
        END IF;
    ELSIF attr NOT IN ('plan_name', 'description') OR attr IS NULL THEN
        RAISE EXCEPTION 'ORA-38133: invalid attribute name %', attribute_name USING ERRCODE = '22023';
    END IF;
    EXECUTE format('UPDATE sys.dba_sql_plan_baselines b SET %I = $1, last_modified = localtimestamp
                     WHERE sys.spm_matches(b, $2, $3)', attr)
        USING val, alter_sql_plan_baseline.sql_handle, alter_sql_plan_baseline.plan_name;
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN sys.spm_found(n, alter_sql_plan_baseline.sql_handle, alter_sql_plan_baseline.plan_name);
END
$$;

-- Drops the plans named; returns how many were dropped.
CREATE OR REPLACE FUNCTION dbms_spm.drop_sql_plan_baseline(sql_handle text DEFAULT NULL, plan_name text DEFAULT NULL)
    RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    n integer;
BEGIN
    DELETE FROM sys.dba_sql_plan_baselines b
     WHERE sys.spm_matches(b, drop_sql_plan_baseline.sql_handle, drop_sql_plan_baseline.plan_name);
    GET DIAGNOSTICS n = ROW_COUNT;
    RETURN sys.spm_found(n, drop_sql_plan_baseline.sql_handle, drop_sql_plan_baseline.plan_name);
END
$$;

---------------------------------------------------------------------------------------------------
-- DBMS_XPLAN
---------------------------------------------------------------------------------------------------

-- The plans named (as in DBMS_SPM), one text line per row: the SQL handle and text, then per plan
-- its name and flags and the plan PostgreSQL makes for the SQL text now. Format BASIC leaves out
-- the costs, ALL and ADVANCED add the output columns (VERBOSE).
CREATE OR REPLACE FUNCTION dbms_xplan.display_sql_plan_baseline(sql_handle text DEFAULT NULL, plan_name text DEFAULT NULL,
                                                                format text DEFAULT 'TYPICAL')
    RETURNS TABLE (plan_table_output text) LANGUAGE plpgsql AS $$
DECLARE
    b sys.dba_sql_plan_baselines;
    line text;
    handle text := NULL;
    rule text := repeat('-', 80);
    options text := CASE upper(coalesce(format, 'TYPICAL'))
                        WHEN 'BASIC' THEN '(COSTS OFF) '
                        WHEN 'ALL' THEN '(VERBOSE) '
                        WHEN 'ADVANCED' THEN '(VERBOSE) '
                        ELSE '' END;
BEGIN
    FOR b IN SELECT * FROM sys.dba_sql_plan_baselines x
              WHERE sys.spm_matches(x, display_sql_plan_baseline.sql_handle, display_sql_plan_baseline.plan_name)
              ORDER BY x.sql_handle, x.plan_name LOOP
        IF handle IS DISTINCT FROM b.sql_handle THEN
            handle := b.sql_handle;
            RETURN QUERY VALUES (rule), ('SQL handle: ' || b.sql_handle), ('SQL text: ' || b.sql_text), (rule);
        END IF;
        RETURN QUERY VALUES (''), (rule), ('Plan name: ' || b.plan_name),
            (format('Enabled: %-3s     Fixed: %-3s     Accepted: %-3s     Origin: %s', b.enabled, b.fixed, b.accepted, b.origin)),
            (rule), ('');
        BEGIN
            FOR line IN EXECUTE 'EXPLAIN ' || options || b.sql_text LOOP
                plan_table_output := line;
                RETURN NEXT;
            END LOOP;
        EXCEPTION WHEN OTHERS THEN
            plan_table_output := 'The plan could not be reproduced: ' || SQLERRM;
            RETURN NEXT;
        END;
    END LOOP;
END
$$;

REVOKE ALL ON FUNCTION dbms_spm.alter_sql_plan_baseline(text, text, text, text), dbms_spm.drop_sql_plan_baseline(text, text),
                       dbms_xplan.display_sql_plan_baseline(text, text, text) FROM PUBLIC;
