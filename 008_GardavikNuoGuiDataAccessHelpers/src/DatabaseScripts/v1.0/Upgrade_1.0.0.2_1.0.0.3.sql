-- No schema change from 1.0.0.2 to 1.0.0.3.
SELECT COUNT(*) FROM Version;
