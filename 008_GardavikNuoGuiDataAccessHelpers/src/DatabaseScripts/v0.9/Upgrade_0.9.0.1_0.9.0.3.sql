-- No schema change from 0.9.0.1 to 0.9.0.3.
SELECT COUNT(*) FROM Version;
