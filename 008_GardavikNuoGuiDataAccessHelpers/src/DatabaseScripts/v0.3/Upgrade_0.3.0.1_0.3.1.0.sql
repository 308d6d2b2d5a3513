-- No schema change from 0.3.0.1 to 0.3.1.0.
SELECT COUNT(*) FROM Version;
