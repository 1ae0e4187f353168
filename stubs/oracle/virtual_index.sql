-- The Oracle server's stand-in, part of the virtual index editor: ALL_IND_EXPRESSIONS, the
-- expressions of the function-based index columns, over pg_index. A key column of an index that
-- is an expression (indkey 0) is listed with its position and its text as PostgreSQL prints it,
-- upper-cased as Oracle keeps it; the same rows as ALL_IND_COLUMNS names SYS_NC<position>$.
-- Loaded by load.sh after oracle_dictionary.sql; idempotent.

SET client_min_messages = warning;

CREATE OR REPLACE VIEW sys.all_ind_expressions AS
SELECT upper(n.nspname) AS index_owner,
       upper(c.relname) AS index_name,
       upper(tn.nspname) AS table_owner,
       upper(t.relname) AS table_name,
       upper(pg_get_indexdef(x.indexrelid, k.pos, true)) AS column_expression,
       k.pos AS column_position
  FROM pg_index x
  JOIN pg_class c ON c.oid = x.indexrelid
  JOIN pg_namespace n ON n.oid = c.relnamespace
  JOIN pg_class t ON t.oid = x.indrelid
  JOIN pg_namespace tn ON tn.oid = t.relnamespace
  CROSS JOIN LATERAL generate_series(1, x.indnkeyatts::int) AS k(pos)
 WHERE x.indkey[k.pos - 1] = 0
   AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')
   AND n.nspname !~ '^pg_(toast_)?temp_'
   AND has_schema_privilege(n.oid, 'USAGE')
   AND (has_table_privilege(t.oid, 'SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER')
        OR has_any_column_privilege(t.oid, 'SELECT, INSERT, UPDATE, REFERENCES'));

GRANT SELECT ON sys.all_ind_expressions TO PUBLIC;
