-- No schema change from 0.9.0.0 to 0.9.0.1.
SELECT COUNT(*) FROM Version;
