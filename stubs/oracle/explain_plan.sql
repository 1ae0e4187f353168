-- The Oracle server's stand-in: EXPLAIN PLAN and PLAN_TABLE. The Oracle client stand-in turns
-- "EXPLAIN PLAN [SET STATEMENT_ID = 'id'] FOR statement" into SELECT sys.explain_plan('id',
-- 'statement'), which asks PostgreSQL for the statement's plan (EXPLAIN VERBOSE, nothing is run) and
-- writes its steps into the session's temporary table PLAN_TABLE as Oracle names them: ID 0 the
-- statement, then each step with its PARENT_ID, OPERATION and OPTIONS (Seq Scan is TABLE ACCESS
-- FULL, Nested Loop NESTED LOOPS or, with no join condition, MERGE JOIN CARTESIAN, ...), OBJECT_OWNER and OBJECT_NAME
-- upper-cased, CARDINALITY (the planner's rows) and BYTES (rows times row width), COST.
-- Idempotent; load with load.sh.

-- One plan node and, below it, its children. Nodes PostgreSQL adds that Oracle shows no step for
-- (Hash, Materialize, Memoize, Gather) hand their children to their parent.
CREATE OR REPLACE FUNCTION sys.explain_plan_step(p_statement_id text, node json, p_parent integer, INOUT next_id integer)
    LANGUAGE plpgsql AS $$
DECLARE
    kind text := node->>'Node Type';
    strategy text := node->>'Strategy';
    op text;
    opts text;
    owner text := upper(node->>'Schema');
    obj text := upper(coalesce(node->>'Relation Name', node->>'CTE Name', node->>'Alias'));
    me integer := p_parent;
    child json;
BEGIN
    CASE kind
        WHEN 'Seq Scan' THEN op := 'TABLE ACCESS'; opts := 'FULL';
        WHEN 'Index Scan' THEN op := 'TABLE ACCESS'; opts := 'BY INDEX ROWID';
        WHEN 'Bitmap Heap Scan' THEN op := 'TABLE ACCESS'; opts := 'BY INDEX ROWID BATCHED';
        WHEN 'Index Only Scan', 'Bitmap Index Scan' THEN op := 'INDEX'; opts := 'RANGE SCAN'; obj := upper(node->>'Index Name');
        WHEN 'Nested Loop' THEN
            -- No join condition anywhere: a Cartesian product, which Oracle shows as MERGE JOIN
            -- CARTESIAN.
            IF node->'Join Filter' IS NULL AND node::text NOT LIKE '%"Index Cond"%' AND node::text NOT LIKE '%"Recheck Cond"%' THEN
                op := 'MERGE JOIN'; opts := 'CARTESIAN';
            ELSE
                op := 'NESTED LOOPS';
            END IF;
            obj := NULL;
        WHEN 'Hash Join' THEN op := 'HASH JOIN'; obj := NULL;
        WHEN 'Merge Join' THEN op := 'MERGE JOIN'; obj := NULL;
        WHEN 'Sort' THEN op := 'SORT'; opts := 'ORDER BY';
        WHEN 'Incremental Sort' THEN op := 'SORT'; opts := 'ORDER BY';
        WHEN 'Aggregate' THEN
            op := CASE strategy WHEN 'Hashed' THEN 'HASH' ELSE 'SORT' END;
            opts := CASE strategy WHEN 'Plain' THEN 'AGGREGATE' ELSE 'GROUP BY' END;
        WHEN 'Unique' THEN op := 'SORT'; opts := 'UNIQUE';
        WHEN 'Limit' THEN op := 'COUNT'; opts := 'STOPKEY';
        WHEN 'Append' THEN op := 'UNION-ALL';
        WHEN 'Subquery Scan', 'CTE Scan' THEN op := 'VIEW';
        WHEN 'Result' THEN op := CASE WHEN node->'Plans' IS NULL THEN 'FAST DUAL' END;
        WHEN 'ModifyTable' THEN op := upper(node->>'Operation');
        WHEN 'Function Scan' THEN op := 'COLLECTION ITERATOR'; opts := 'PICKLER FETCH';
        WHEN 'Hash', 'Materialize', 'Memoize', 'Gather', 'Gather Merge' THEN op := NULL;
        ELSE op := upper(kind);
    END CASE;
    IF op IS NOT NULL THEN
        me := next_id;
        next_id := next_id + 1;
        INSERT INTO plan_table (statement_id, id, parent_id, operation, options, object_owner, object_name, cardinality, bytes, cost)
        VALUES (p_statement_id, me, p_parent, op, opts, CASE WHEN obj IS NOT NULL THEN owner END, obj,
                round((node->>'Plan Rows')::numeric), round((node->>'Plan Rows')::numeric * (node->>'Plan Width')::numeric),
                round((node->>'Total Cost')::numeric));
        -- An index scan reads the index below the table access.
        IF kind = 'Index Scan' THEN
            INSERT INTO plan_table (statement_id, id, parent_id, operation, options, object_owner, object_name, cardinality, bytes, cost)
            VALUES (p_statement_id, next_id, me, 'INDEX', 'RANGE SCAN', owner, upper(node->>'Index Name'),
                    round((node->>'Plan Rows')::numeric), NULL, NULL);
            next_id := next_id + 1;
        END IF;
    END IF;
    FOR child IN SELECT * FROM json_array_elements(coalesce(node->'Plans', '[]'::json)) LOOP
        next_id := sys.explain_plan_step(p_statement_id, child, me, next_id);
    END LOOP;
END $$;

-- EXPLAIN PLAN: replaces the rows of p_statement_id in the session's PLAN_TABLE by the plan of
-- p_statement; returns the number of steps.
CREATE OR REPLACE FUNCTION sys.explain_plan(p_statement_id text, p_statement text) RETURNS integer
    LANGUAGE plpgsql AS $$
DECLARE
    plan json;
    params integer;
    next_id integer := 1;
BEGIN
    CREATE TEMP TABLE IF NOT EXISTS plan_table (
        statement_id text, id integer, parent_id integer, operation text, options text,
        object_owner text, object_name text, cardinality numeric, bytes numeric, cost numeric);
    DELETE FROM plan_table WHERE statement_id IS NOT DISTINCT FROM p_statement_id;
    params := (SELECT max(substring(m[1] from 2)::integer) FROM regexp_matches(p_statement, '(\$[0-9]+)', 'g') AS m);
    IF params IS NULL THEN
        EXECUTE 'EXPLAIN (VERBOSE, FORMAT JSON) ' || p_statement INTO plan;
    ELSE
        -- Bind variables ($1, $2, ...) stay unknown: the generic plan of the prepared statement.
        EXECUTE 'PREPARE sys_explain_plan_stmt AS ' || p_statement;
        PERFORM set_config('plan_cache_mode', 'force_generic_plan', true);
        BEGIN
            EXECUTE 'EXPLAIN (VERBOSE, FORMAT JSON) EXECUTE sys_explain_plan_stmt(' || array_to_string(array_fill('NULL'::text, ARRAY[params]), ', ') || ')' INTO plan;
        EXCEPTION WHEN OTHERS THEN
            DEALLOCATE sys_explain_plan_stmt;
            RAISE;
        END;
        DEALLOCATE sys_explain_plan_stmt;
    END IF;
    INSERT INTO plan_table (statement_id, id, parent_id, operation, options, cardinality, bytes, cost)
    VALUES (p_statement_id, 0, NULL, upper(substring(ltrim(p_statement) from '^[A-Za-z]+')) || ' STATEMENT', NULL,
            round((plan->0->'Plan'->>'Plan Rows')::numeric),
            round((plan->0->'Plan'->>'Plan Rows')::numeric * (plan->0->'Plan'->>'Plan Width')::numeric),
            round((plan->0->'Plan'->>'Total Cost')::numeric));
    next_id := sys.explain_plan_step(p_statement_id, plan->0->'Plan', 0, next_id);
    RETURN next_id;
END $$;

GRANT EXECUTE ON FUNCTION sys.explain_plan(text, text), sys.explain_plan_step(text, json, integer, integer) TO PUBLIC;
