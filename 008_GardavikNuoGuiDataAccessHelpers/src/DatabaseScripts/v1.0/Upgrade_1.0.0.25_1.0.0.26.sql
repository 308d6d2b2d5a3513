-- No schema change from 1.0.0.25 to 1.0.0.26.
SELECT COUNT(*) FROM Version;
