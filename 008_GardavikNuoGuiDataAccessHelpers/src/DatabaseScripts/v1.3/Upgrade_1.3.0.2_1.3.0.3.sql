-- No schema change from 1.3.0.2 to 1.3.0.3.
SELECT COUNT(*) FROM Version;
