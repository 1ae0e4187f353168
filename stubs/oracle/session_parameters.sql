-- The Oracle server's stand-in: V_$PARAMETER_VALID_VALUES, the values an enumerated parameter of
-- V_$PARAMETER may take, from pg_settings.enumvals in their order (ORDINAL from 1). ISDEFAULT is
-- TRUE for the parameter's built-in value. Readable, like V_$PARAMETER, by superusers and members
-- of pg_read_all_stats. Idempotent.

CREATE OR REPLACE VIEW sys.v_$parameter_valid_values AS
SELECT p.num,
       s.name,
       v.ordinal::int AS ordinal,
       v.value,
       CASE WHEN v.value = s.boot_val THEN 'TRUE' ELSE 'FALSE' END AS isdefault,
       0 AS con_id
  FROM pg_settings s
  JOIN sys.v_$parameter p ON p.name = s.name
 CROSS JOIN LATERAL unnest(s.enumvals) WITH ORDINALITY AS v(value, ordinal)
 WHERE s.vartype = 'enum';

REVOKE ALL ON sys.v_$parameter_valid_values FROM PUBLIC;
GRANT SELECT ON sys.v_$parameter_valid_values TO pg_read_all_stats;
