-- No schema change from 1.0.0.1 to 1.0.0.2.
SELECT COUNT(*) FROM Version;
